/*
 * Keeps module licenses as a 32-bit flag set in the static _licenses, which LoadLicenses fills
 * from a text file and which CheckModuleLicensed and CheckLicenseBit query. A key is 14 hex
 * characters: an 8-character hash followed by 6 flag characters. A key counts only when its hash
 * equals a CRC-32 computed over a resource path, the flag bytes and the value from
 * BspId.GetUniqueId, so a key matches one device id. The flags of all valid keys are OR-ed
 * together. SetLicenseKey checks a key the same way, appends it to the file and reloads, so all
 * flags read as unset until one of these two methods has run.
 */
using System;
using System.Linq;
using System.IO;
using CommonUtilities.ExtensionMethods;
using CommonUtilities.BSP;
using ZTUtilities.Logging;
using ZTConfiguration;


namespace IxmeTia.Licensing
{
    public static class License
    {
        private static UInt32 _licenses = 0;

        public static bool CheckModuleLicensed(GenericModuleID moduleId)
        {
            // Voice communication is mapped straight to bit 16 instead of going through the module
            // code.
            if (moduleId == GenericModuleID.VoiceCommunication)
            {
                return CheckLicenseBit(16);
            }

            string moduleCode = ApplicationModuleLicense.GetModuleCode(moduleId);

            // A module code of any other length is treated as unlicensed.
            if (moduleCode.Length != 5)
            {
                return false;
            }

            // The third character is read as a base-36 digit: '7' gives bit 7, 'A' gives 10 and
            // 'V' gives 31, while later letters, lower case or other characters give positions
            // outside 0 to 31, which CheckLicenseBit rejects.
            int licensePos = -1;
            char licenseCharAt2 = moduleCode[2];
            if (Char.IsDigit(licenseCharAt2))
            {
                licensePos = licenseCharAt2 - '0';
            }
            else
            {
                licensePos = licenseCharAt2 - 'A' + 10;
            }
            return CheckLicenseBit(licensePos);
        }

        public static bool CheckLicenseBit(int position)
        {
            // Out-of-range positions report unlicensed instead of shifting; for example, position
            // 3 tests the mask 0x00000008.
            if (position < 0 || position >= 32)
            {
                return false;
            }
            UInt32 bitFlag = (UInt32)1 << position;
            return ((_licenses & bitFlag) != 0);
        }

        /// <summary>
        /// If a license is valid the flags are stored in the global variable _licenses
        /// </summary>
        public static void LoadLicenses()
        {
            // Reset first so that a reload drops flags from keys that are no longer in the file or
            // no longer valid.
            _licenses = 0;

            string licensePath = @"\Flash Disk\ZTLicenses.txt";
            if (!File.Exists(licensePath)) { LogWriter.WriteLogEntry("License file does not exist", LogLevel.Error); return; }

            using (StreamReader reader = new StreamReader(licensePath))
            {
                while (!reader.EndOfStream)
                {
                    string keyLine = reader.ReadLine();

                    // Lines rejected by IsHex(14) are skipped without a log entry; unlike in
                    // SetLicenseKey, the line is not trimmed or upper-cased, and the computed hash
                    // is upper-case hex, so a hash stored in lower case fails.
                    if (keyLine.IsHex(14))
                    {
                        string hash = keyLine.Substring(0, 8);
                        string flags = keyLine.Substring(8, 6);

                        if (!CheckHash(hash, flags))
                        {
                            LogWriter.WriteLogEntry(String.Format("License loading error: Key [{0}] not valid.", keyLine), LogLevel.Error);
                            continue;
                        }

                        UInt32 additionalFlags = GetBitArrayFromHexFlags(flags);
                        // Flags from several valid keys accumulate: keys carrying 000001 and
                        // 000010 together give 00000011.
                        _licenses = _licenses | additionalFlags;
                    }
                }
            }

            LogWriter.WriteLogEntry("License flags: " + GetHexFlagsFromBitArray(_licenses), LogLevel.Info);
        }

        /// <summary>
        /// Sets and verifies a license key
        /// </summary>
        /// <param name="key">The license key String</param>
        /// <returns>True if the license was allowed to be set</returns>
        public static bool SetLicenseKey(string key)
        {
            // A null key throws here, before the try block. The key is upper-cased because the
            // computed hash is upper-case hex and the comparison is exact.
            key = key.Trim().ToUpper();

            if (!key.IsHex(14))
            {
                return false;
            }

            string hash = key.Substring(0, 8);
            string flags = key.Substring(8, 6);

            if (!CheckHash(hash, flags))
            {
                return false;
            }
            
            // -------
            // Writing to the license file
            // -------
            try
            {   
                FileInfo originalLicenseFile = new FileInfo(@"\Flash Disk\ZTLicenses.txt");
                // An existing file is first set to Hidden and System only, which clears ReadOnly
                // so that it can be opened for appending.
                if (originalLicenseFile.Exists)
                {
                    originalLicenseFile.Attributes = FileAttributes.Hidden | FileAttributes.System;
                }

                // FileMode.Append creates the file when it is missing; a key that is already
                // present gets a second line, which changes nothing once the flags are OR-ed.
                using (StreamWriter writer = new StreamWriter(originalLicenseFile.Open(FileMode.Append, FileAccess.Write)))
                {
                    writer.WriteLine(hash+flags);
                }
                // The file is made read-only again, and LoadLicenses then rereads every key,
                // including this one.
                originalLicenseFile.Attributes = FileAttributes.ReadOnly | FileAttributes.Hidden | FileAttributes.System;

                LoadLicenses();
                return true;
            }
            catch (Exception ex)
            {
                // Any failure while writing or reloading returns false, even though the key itself
                // was valid.
                LogWriter.WriteLogEntryUnexpectedException(ex, "Error writing license file");
                return false;
            }
        }

        private static UInt32 GetBitArrayFromHexFlags(string hexFlags)
        {
            // The six flag characters are left-padded to eight, so 00A001 becomes 0000A001, or
            // 0xA001; key flags can therefore set only bits 0 to 23.
            hexFlags = hexFlags.PadLeft(8, '0').Substring(0,8);
            return Convert.ToUInt32(hexFlags, 16);
        }

        private static string GetHexFlagsFromBitArray(UInt32 bitFlags)
        {
            return bitFlags.ToString("X8");
        }

        /// <summary>
        /// Turns each pair of hex digits into one character with that code, so 4142 becomes "AB";
        /// an odd trailing digit makes Substring throw.
        /// </summary>
        private static string HexStringToByteArrayAsChars(string hexFlags)
        {
            string ConvertedStr = String.Empty;

            for (int i = 0; i < hexFlags.Length; i = i + 2)
            {
                ConvertedStr += (char)Convert.ToByte(hexFlags.Substring(i, 2), 16);
            }
            return ConvertedStr;
        }

        /// <summary>
        /// Checks the hash for a specific set of flags and a device ID
        /// </summary>
        /// <param name="hash">The hash to check</param>
        /// <param name="flags">The flags against which the hash is checked</param>
        /// <returns>True if the hash is valid</returns>
        private static bool CheckHash(string hash, string flags)
        {
            // Get hw unique identifier
            string relativePath = BspFormFactor.GetResourcesRelativePath();
            string flagsAsChars = HexStringToByteArrayAsChars(flags);
            string uniqueBsp = BspId.GetUniqueId();
            string uniqueBspAsChars = HexStringToByteArrayAsChars(uniqueBsp.Replace(":", String.Empty));
            // The order is path, then flags, then device id; changing any part or the order
            // changes every hash.
            string publicKey = relativePath + flagsAsChars + uniqueBspAsChars;
            // Calculate checksum
            string calculatedHash = CalculateHash(publicKey);

            return (hash == calculatedHash);
        }

        private static string CalculateHash(string publicKey)
        {
            // Bitwise CRC-32 with the reflected polynomial 0xEDB88320, starting from all ones and
            // inverted at the end; each character contributes only its low eight bits, least
            // significant first.
            uint crc = 0xFFFFFFFF;
            for (int i = 0; i < publicKey.Length; ++i)
            {
                uint b = publicKey[i];
                for (int j = 1; j <= 8; ++j)
                {
                    // The remainder is odd exactly when the lowest bits of crc and b differ.
                    if ((crc ^ b) % 2 != 0)
                    {
                        crc = (crc >> 1) ^ 0xEDB88320;
                    }
                    else
                    {
                        crc = (crc >> 1);
                    }
                    b >>= 1;
                }
            }

            crc = ~crc;

            // Written as 8 upper-case hex digits so that it can be compared directly with the hash
            // part of a key.
            return GetHexFlagsFromBitArray(crc);
        }
    }
}
