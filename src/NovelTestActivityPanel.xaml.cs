/*
 * Code-behind for a WPF user control whose content comes entirely from its XAML markup; the
 * constructor only loads that markup.
 */
using System.Windows;
using System.Windows.Controls;

namespace NovelTestActivityTest
{
    /// <summary>
    /// NovelTestActivityPanel.xaml 的交互逻辑
    /// </summary>
    public partial class NovelTestActivityPanel : UserControl
    {
        public NovelTestActivityPanel()
        {
            InitializeComponent();
        }
    }
}
