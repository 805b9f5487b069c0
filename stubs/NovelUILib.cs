// Stand-in for the host program's UI library (namespace NovelUILib), which can't be had here.
// Its panels are plain classes that keep what they are given; no WPF is rebuilt.
using NovelGeneralActivity;

namespace NovelUILib
{
    public interface INovelCustomControlPanelOwner
    {
        int OnCustomPanelCommand(string strCommandID, object value);
    }

    public interface INovelCustomControlPanel
    {
        INovelCustomControlPanelOwner Owner { get; set; }

        string Title { get; set; }

        void Show(bool bShow);

        void UpdatePanel(string updateContent = "");
    }

    /// <summary>
    /// A command that a custom control panel offers to its owner.
    /// </summary>
    public class CustomPanelCommand
    {
        public string CommandID { get; set; }
        public string CommandType { get; set; }
        public string DisplayText { get; set; }
        public string IconFile { get; set; }
        public object Additional { get; set; }
    }

    /// <summary>
    /// What both of the library's panels do here: keep their owner and whether they are shown.
    /// </summary>
    public abstract class NovelControlPanelBase : INovelCustomControlPanel
    {
        protected NovelControlPanelBase(INovelCustomControlPanelOwner owner)
        {
            Owner = owner;
        }

        public INovelCustomControlPanelOwner Owner { get; set; }
        public string Title { get; set; }
        public bool Visible { get; private set; }

        public void Show(bool bShow)
        {
            Visible = bShow;
        }

        public void UpdatePanel(string updateContent = "")
        {
        }
    }

    /// <summary>
    /// A panel of commands; the host sends each chosen command to the owner.
    /// </summary>
    public class NovelCustomControlPanel : NovelControlPanelBase
    {
        public NovelCustomControlPanel(INovelCustomControlPanelOwner owner, CustomPanelCommand[] commands) : base(owner)
        {
            Commands = commands;
        }

        public CustomPanelCommand[] Commands { get; }
    }

    /// <summary>
    /// A panel that lists an activity's steps.
    /// </summary>
    public class ActivityStepListPanel : NovelControlPanelBase
    {
        public ActivityStepListPanel(INovelCustomControlPanelOwner owner, ActivityProcessingStep[] steps) : base(owner)
        {
            Steps = steps;
        }

        public ActivityProcessingStep[] Steps { get; }
    }
}
