/*
 * A WPF user control that can serve as an INovelCustomControlPanel. Show sets its visibility
 * through the dispatcher, and UpdatePanel does nothing.
 */
using System;
using NovelUILib;
using System.Windows;
using System.Windows.Controls;

namespace NovelTestActivityTest
{
    /// <summary>
    /// StepPanelxaml.xaml 的交互逻辑
    /// </summary>
    public partial class StepPanelxaml : UserControl, INovelCustomControlPanel
    {
        public StepPanelxaml()
        {
            InitializeComponent();
        }

        public INovelCustomControlPanelOwner Owner { get; set; } = null;

        public string Title { get; set; }

        public void Show(bool bShow)
        {
            if(bShow)
            {
                // BeginInvoke queues the change on the control's UI thread, so Show can be called
                // from any thread and returns before the change applies.
                this.Dispatcher.BeginInvoke((Action)delegate() { this.Visibility = Visibility.Visible; });
            }
            else
            {
                // Hidden keeps the panel's layout space, unlike Collapsed.
                this.Dispatcher.BeginInvoke((Action)delegate () { this.Visibility = Visibility.Hidden; });
            }
        }

		/// <summary>
		/// The body is empty, so updateContent has no effect.
		/// </summary>
		public void UpdatePanel(string updateContent = "")
		{
		}
	}
}
