/*
 * Lets the user tick any names of MMC_PARAMETER_LIST_ENUM and reads each one from every entry of
 * the tester's Axis collection. Each read rebuilds the grid with one row per ticked name.
 */
using System;
using System.Linq;
using ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET;
using PWLib.Forms;

namespace AlraDex.MaestroTester
{
    /// <summary>
    /// Reads the chosen parameters of every axis in one go.
    /// </summary>
    public partial class CustomBulkGetForm : SingleInstanceForm
    {
        private readonly MaestroTesterForm _tester;

        public CustomBulkGetForm(MaestroTesterForm tester)
        {
            InitializeComponent();
            _tester = tester;
            checkedListParameters.Items.AddRange(Enum.GetNames(typeof(MMC_PARAMETER_LIST_ENUM)));
            dataGrid.Columns.Add("parameter", "Parameter");
            // Cells are added in the order of the Axis entries, so the first axis fills a01.
            for (int i = 1; i <= 3; i++)
            {
                dataGrid.Columns.Add("a0" + i, "a0" + i);
            }
        }

        /// <summary>
        /// A missing axis or a failed read shows its error in its cell.
        /// </summary>
        private void buttonRead_Click(object sender, EventArgs e)
        {
            dataGrid.Rows.Clear();
            foreach (string name in checkedListParameters.CheckedItems.Cast<string>())
            {
                var parameter = (MMC_PARAMETER_LIST_ENUM)Enum.Parse(typeof(MMC_PARAMETER_LIST_ENUM), name);
                // Select is lazy, so the reads run when ToArray is called below.
                var cells = _tester.Axis.Select(axis =>
                {
                    try
                    {
                        // The object cast gives both branches one type. A null entry shows "(no
                        // axis)" instead of being read.
                        return axis == null ? "(no axis)" : (object)axis.GetParameter(parameter, 0);
                    }
                    catch (Exception ex)
                    {
                        return ex.Message;
                    }
                });
                dataGrid.Rows.Add(new object[] { name }.Concat(cells).ToArray());
            }
        }
    }
}
