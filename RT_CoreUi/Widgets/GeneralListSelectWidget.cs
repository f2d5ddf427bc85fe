using EntityServices.ViewModels;
using RT_CoreUi.Controls;
using System.Collections.Generic;
using System.Windows.Forms;

namespace RT_CoreUi.Widgets
{
    /// <summary>
    /// A captioned list of check boxes; checking or unchecking an item sets its Selected.
    /// </summary>
    public class GeneralListSelectWidget : RtGroupPanel
    {
        private readonly CheckedListBox _list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, IntegralHeight = false, DisplayMember = nameof(GeneralLookupViewModel.Display) };
        private bool _loading;

        /// <summary>
        /// An empty list.
        /// </summary>
        public GeneralListSelectWidget()
        {
            Controls.Add(_list);
            _list.ItemCheck += (s, e) =>
            {
                if (!_loading)
                {
                    ((GeneralLookupViewModel)_list.Items[e.Index]).Selected = e.NewValue == CheckState.Checked;
                }
            };
        }

        /// <summary>
        /// The items listed; shown after <see cref="RefreshData"/>.
        /// </summary>
        public IList<GeneralLookupViewModel> SelectDataList { get; set; }

        /// <summary>
        /// Sets the caption.
        /// </summary>
        public void SetGroupHeader(string header)
        {
            Text = header;
        }

        /// <summary>
        /// Lists the items of <see cref="SelectDataList"/>, checked where Selected.
        /// </summary>
        public void RefreshData()
        {
            _loading = true;
            _list.Items.Clear();
            foreach (var item in SelectDataList ?? new List<GeneralLookupViewModel>())
            {
                _list.Items.Add(item, item.Selected);
            }
            _loading = false;
        }
    }
}
