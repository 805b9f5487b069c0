/*
 * A six-step test activity that also supplies per-step control panels and a restart command. The
 * constructor registers the steps with display texts, labels two StepPanelxaml panels and builds a
 * NovelCustomControlPanel with one RestartTest command; Init then creates the step-list panel.
 * ActivityPanel returns a step-specific panel while step index 0, 3 or 5 is being edited, and the
 * stored activity panel otherwise. A RestartTest command arriving through OnCustomPanelCommand
 * restarts step 3.
 */
using System.Linq;

using NovelGeneralActivity;
using NovelProtocolInterface;
using NovelUILib;

namespace NovelTestActivityTest
{
    public class NovelTestActivity1 : NovelGeneralActivity.NovelGeneralActivity
    {
        public override string ActivityName
        {
            get
            {
                return "NovelTestActivity1";
            }
        }

        /// <summary>
        /// These two panels are shown while step indexes 0 and 5 are edited; their text is set in
        /// the constructor.
        /// </summary>
        StepPanelxaml stepPanel0 = new StepPanelxaml();
        StepPanelxaml stepPanel5 = new StepPanelxaml();
        /// <summary>
        /// This panel is built in the constructor with the RestartTest command and is returned
        /// while step index 3 is edited.
        /// </summary>
        INovelCustomControlPanel stepPanel3 = null;

        public NovelTestActivity1()
        {
            ActivityDisplayName = "测试活动1";

            _activityProcessingStep.Add(new ActivityProcessingStep("TestActivity_Step1") { StepDisplayText = "步骤1" });
            // The steps at indexes 1, 2 and 4 set ShowControlPanel to false; the others keep the
            // default.
            _activityProcessingStep.Add(new ActivityProcessingStep("TestActivity_Step2") { StepDisplayText = "步骤2", ShowControlPanel = false });
            _activityProcessingStep.Add(new ActivityProcessingStep("TestActivity_Step3") { StepDisplayText = "步骤3", ShowControlPanel = false });
            _activityProcessingStep.Add(new ActivityProcessingStep("TestActivity_Step4") { StepDisplayText = "步骤4" });
            _activityProcessingStep.Add(new ActivityProcessingStep("TestActivity_Step5") { StepDisplayText = "步骤5", ShowControlPanel = false });
            _activityProcessingStep.Add(new ActivityProcessingStep("TestActivity_Step6") { StepDisplayText = "步骤6" });

            // Indexes 0 and 5 are the first and last steps added above, so these labels read 步骤1
            // and 步骤6. Reordering the steps changes them.
            stepPanel0.StepPanelText.Text = _activityProcessingStep[0].StepDisplayText;
            stepPanel5.StepPanelText.Text = _activityProcessingStep[5].StepDisplayText;

            CustomPanelCommand[] aCommands = new CustomPanelCommand[]
            {
                new CustomPanelCommand(){CommandID="RestartTest", CommandType = "GridButton",DisplayText="RestartTest",IconFile="",Additional=null},
            };

            // The CommandID RestartTest is the case that OnCustomPanelCommand below handles.
            stepPanel3 = new NovelCustomControlPanel(this, aCommands);
        }
        public override INovelCustomControlPanel ActivityPanel
        {
            get
            {
                // The editing index, not the running one, picks the panel. For example,
                // _editingProcessingStepIndex 3 returns stepPanel3, while 4 falls through to
                // _ActivityPanel.
                INovelCustomControlPanel retPanel = _ActivityPanel;

                switch(_editingProcessingStepIndex)
                {
                    case 0:
                        retPanel = stepPanel0;
                        break;
                    case 3:
                        retPanel = stepPanel3;
                        break;
                    case 5:
                        retPanel = stepPanel5;
                        break;
                    default:
                        break;
                }
                return retPanel;
            }
        }
        public override int Init()
        {
            int iRet = base.Init();

            if (iRet == (int)ERROR_CODE.ERROR_NO_ERROR)
            {
                // The step-list panel is built only when base.Init reports ERROR_NO_ERROR. It
                // receives the steps as an array.
                _ActivityPanel = new ActivityStepListPanel(this, _activityProcessingStep.ToArray());
            }
            return iRet;
        }
        protected override int DataProcessingStep()
        {
            switch (_currentProcessingStepIndex)
            {
                case 0:
                    System.Threading.Thread.Sleep(1000);
                    break;
                case 1:
                    System.Threading.Thread.Sleep(1000);
                    break;
                case 2:
                    System.Threading.Thread.Sleep(1000);
                    break;
                case 3:
                    System.Threading.Thread.Sleep(1000);
                    break;
                case 4:
                    System.Threading.Thread.Sleep(1000);
                    break;
                case 5:
                    {
                        // Unlike NovelTestActivity, this activity calls Suspend in the last step,
                        // index 5, just before the data hand-off.
                        Suspend();
                        // After 100 ms, the DataSource of Inputers[0] goes to DataFlow of
                        // Outputers[0]. Both collections need an element at index 0 that
                        // implements INovelActivityDataPipesInterface, or the index or the cast
                        // throws.
                        System.Threading.Thread.Sleep(100);
                        ((INovelActivityDataPipesInterface)(Outputers[0])).DataFlow(((INovelActivityDataPipesInterface)(Inputers[0])).DataSource);
                    }
                    break;
            }
            return (int)ERROR_CODE.ERROR_NO_ERROR;
        }
        public override int OnCustomPanelCommand(string strCommandID, object value)
        {
            switch (strCommandID)
            {
                case "RestartTest":
                    // Restarts from step index 3, the step whose panel offers this command.
                    RestartStep(3);
                    break;
            }
            // Unknown command IDs are ignored and still report ERROR_NO_ERROR.
            return (int)ERROR_CODE.ERROR_NO_ERROR;
        }
    }
}
