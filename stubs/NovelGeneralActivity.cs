// Stand-in for the host program's framework (namespace NovelGeneralActivity), which can't be had here.
// It runs an activity's steps on the caller's thread, as the host would.
using System;
using System.Collections.Generic;
using NovelProtocolInterface;
using NovelUILib;

namespace NovelGeneralActivity
{
    /// <summary>
    /// One step of an activity's processing.
    /// </summary>
    public class ActivityProcessingStep
    {
        public ActivityProcessingStep(string strStepName)
        {
            StepName = strStepName;
        }

        public string StepName { get; }
        public string StepDisplayText { get; set; }
        public bool ShowControlPanel { get; set; } = true;
    }

    /// <summary>
    /// Base of every activity: its steps, its data pipes and its panels.
    /// </summary>
    public abstract class NovelGeneralActivity : INovelCustomControlPanelOwner
    {
        protected List<ActivityProcessingStep> _activityProcessingStep = new List<ActivityProcessingStep>();
        protected int _currentProcessingStepIndex = 0;
        protected int _editingProcessingStepIndex = 0;
        protected INovelCustomControlPanel _ActivityPanel = null;
        int _restartStepIndex = -1;

        public abstract string ActivityName { get; }

        public string ActivityDisplayName { get; protected set; }

        /// <summary>
        /// Pipes the host connects; each item is an INovelActivityDataPipesInterface.
        /// </summary>
        public List<object> Inputers { get; } = new List<object>();
        public List<object> Outputers { get; } = new List<object>();

        public virtual INovelCustomControlPanel ActivityPanel
        {
            get
            {
                return _ActivityPanel;
            }
        }

        /// <summary>
        /// Raised when a step suspends the run; the run goes on when the handler returns.
        /// </summary>
        public event EventHandler Suspended;

        public virtual int Init()
        {
            _currentProcessingStepIndex = 0;
            _restartStepIndex = -1;
            return (int)ERROR_CODE.ERROR_NO_ERROR;
        }

        /// <summary>
        /// Runs the steps in order from the current one, showing the activity's panel while a step
        /// that asks for it runs; stops at the first step that fails and returns its result.
        /// </summary>
        public int Run()
        {
            while (_currentProcessingStepIndex < _activityProcessingStep.Count)
            {
                INovelCustomControlPanel panel = null;
                if (_activityProcessingStep[_currentProcessingStepIndex].ShowControlPanel)
                {
                    _editingProcessingStepIndex = _currentProcessingStepIndex;
                    panel = ActivityPanel;
                    panel?.Show(true);
                }
                int iRet = DataProcessingStep();
                panel?.Show(false);
                if (iRet != (int)ERROR_CODE.ERROR_NO_ERROR)
                {
                    return iRet;
                }
                if (_restartStepIndex >= 0)
                {
                    _currentProcessingStepIndex = _restartStepIndex;
                    _restartStepIndex = -1;
                }
                else
                {
                    _currentProcessingStepIndex++;
                }
            }
            return (int)ERROR_CODE.ERROR_NO_ERROR;
        }

        protected abstract int DataProcessingStep();

        protected void Suspend()
        {
            Suspended?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The run goes on from stepIndex once the current step ends.
        /// </summary>
        protected void RestartStep(int stepIndex)
        {
            _restartStepIndex = stepIndex;
        }

        public virtual int OnCustomPanelCommand(string strCommandID, object value)
        {
            return (int)ERROR_CODE.ERROR_NO_ERROR;
        }
    }
}
