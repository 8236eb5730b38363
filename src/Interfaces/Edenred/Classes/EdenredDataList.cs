/*
 * List that reads items from ';'-separated text and writes them back in the same format. Each
 * non-empty piece creates a new T and fills it through that item's own WSDeserialize.
 */
using System;
using System.Collections.Generic;
using CommonUtilities.SmartCard;
using CommonUtilities.ExtensionMethods;
using IxmeTia.Interfaces.Edenred.Operations;

namespace IxmeTia.Interfaces.Edenred.Classes
{
    public class EdenredDataList<T> : List<T>, IEdenredWSSerializableData where T : IEdenredWSSerializableData, new()
    {
        private const char ITEM_SEPARATOR = ';';

        public void WSDeserialize(
            string dataDetails
            )
        {
            // New items are appended without clearing the list first, and empty pieces are
            // skipped.
            string[] individualItems = dataDetails.RemoveLast(1).Split(ITEM_SEPARATOR);

            T item;
            foreach (string itemDetails in individualItems)
            {
                if (itemDetails == string.Empty) { continue; }

                item = new T();
                item.WSDeserialize(itemDetails);
                this.Add(item);
            }
        }

        public string WSSerialize()
        {
            string dataDetails = string.Empty;
            foreach (T item in this)
            {
                // Each item is followed by ';', so two items give "a;b;".
                dataDetails += item.WSSerialize() + ITEM_SEPARATOR;
            }

            return dataDetails;
        }
    }
}
