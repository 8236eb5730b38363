/*
 * Shows the dishes of the transaction's selected type in a scrollable list and passes the tapped
 * dish back to the shared transaction, which decides the next step. ProcessData fills the title
 * and list.
 */
namespace IxmeTia.Applications.HM3
{
    public partial class HM3SelectDish : HM3AppWindow
    {
        public HM3SelectDish()
        {
            InitializeComponent();
        }

        public HM3SelectDish(string language, ZTTransactions.Classes.HRUser user, IxmeTia.HostApplication.HRAppData appData, IxmeTia.Interfaces.HM3.Classes.HM3Transaction transaction)
            : base(language, user, appData, transaction)
        {
            InitializeComponent();
        }

        public override bool ProcessData()
        {
            StartWait(false);
            try
            {
                this.lblWindowTitle.Text = base._transaction.SelectedType.Description;

                // Clearing first means a null DishesList leaves an empty list instead of stale
                // dishes.
                this.dishesScrollableList.ClearData();
                if (base._transaction.DishesList != null)
                {
                    this.dishesScrollableList.LoadData(typeof(HM3SelectDishItem), base._transaction.DishesList.ToArray());
                }

                return true;
            }
            finally
            {
                // Runs even if reading SelectedType.Description throws, so the wait state is
                // always ended.
                StopWait();
            }
        }

        private void dishesScrollableList_ItemClicked(ZTGraphicLib.Controls.ZTScrollableList sender, ZTGraphicLib.Controls.DataObjectEventArgs e)
        {
            // Called before the checks, so any tap counts as activity, even one that is then
            // ignored.
            RefreshTimeout();

            if (e.DataObject == null)
                return;

            if (!(e.DataObject is IxmeTia.Interfaces.HM3.Classes.HM3Dish))
                return;

            IxmeTia.Interfaces.HM3.Classes.HM3Dish item = (IxmeTia.Interfaces.HM3.Classes.HM3Dish)e.DataObject;
            base._transaction.SelectDish(this, item);
        }
    }
}
