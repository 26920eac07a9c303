/*
 * Shows one grid row per value of MMC_PARAMETER_LIST_ENUM, each read from the node with
 * GetParameter at index 0. The grid is filled once on construction and again on each Refresh.
 */
using System;
using ElmoMotionControl.GMAS.EASComponents.MMCLibDotNET;
using System.Windows.Forms;

namespace AlraDex.MaestroTester
{
    /// <summary>
    /// Reads every parameter of a node into a grid.
    /// </summary>
    public partial class MaestroGetParameterForm : Form
    {
        private readonly MMCNode _node;

        public MaestroGetParameterForm(MMCNode node)
        {
            InitializeComponent();
            _node = node;
            dataGrid.Columns.Add("parameter", "Parameter");
            dataGrid.Columns.Add("value", "Value");
            dataGrid.Columns[0].Width = 230;
            // With a null node the title reads "Parameters of ". Each read then throws, so every
            // row shows that error message.
            Text = "Parameters of " + node?.Name;
            // The handler uses neither argument, so it can be called directly here.
            buttonRefresh_Click(null, EventArgs.Empty);
        }

        /// <summary>
        /// A failed read shows its error in the value column.
        /// </summary>
        private void buttonRefresh_Click(object sender, EventArgs e)
        {
            // Rows are cleared first, so repeated refreshes do not stack.
            dataGrid.Rows.Clear();
            foreach (MMC_PARAMETER_LIST_ENUM parameter in Enum.GetValues(typeof(MMC_PARAMETER_LIST_ENUM)))
            {
                object value;
                try
                {
                    value = _node.GetParameter(parameter, 0);
                }
                catch (Exception ex)
                {
                    value = ex.Message;
                }
                dataGrid.Rows.Add(parameter.ToString(), value);
            }
        }
    }
}
