/*
 * A six-step test activity built on NovelGeneralActivity. The constructor registers the six
 * processing steps in order. DataProcessingStep then uses _currentProcessingStepIndex (0 to 5) to
 * choose the work for each step: indexes 0 to 4 wait one second, and index 3 also calls Suspend.
 * The last step passes the first input's DataSource to the first output's DataFlow.
 */
using NovelGeneralActivity;
using NovelProtocolInterface;
using NovelUILib;

namespace NovelTestActivityTest
{
    public class NovelTestActivity : NovelGeneralActivity.NovelGeneralActivity
    {
        public override string ActivityName
        {
            get
            {
                return "NovelTestActivity";
            }
        }
        public NovelTestActivity()
        {
            ActivityDisplayName = "数据准备";
            // The order of these calls fixes the indexes DataProcessingStep switches on: Step1 is
            // index 0 and Step6 is index 5.
            _activityProcessingStep.Add(new ActivityProcessingStep("TestActivity_Step1"));
            _activityProcessingStep.Add(new ActivityProcessingStep("TestActivity_Step2"));
            _activityProcessingStep.Add(new ActivityProcessingStep("TestActivity_Step3"));
            _activityProcessingStep.Add(new ActivityProcessingStep("TestActivity_Step4"));
            _activityProcessingStep.Add(new ActivityProcessingStep("TestActivity_Step5"));
            _activityProcessingStep.Add(new ActivityProcessingStep("TestActivity_Step6"));
        }
        public override int Init()
        {
            int iRet = base.Init();
            // Both branches return the base result unchanged, so Init adds nothing beyond
            // base.Init.
            if (iRet == (int)ERROR_CODE.ERROR_NO_ERROR)
            {
                return iRet;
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
                    {
                        // Only step index 3 calls Suspend, and it does so before the one-second
                        // wait.
                        Suspend();
                        System.Threading.Thread.Sleep(1000);
                    }
                    break;
                case 4:
                    System.Threading.Thread.Sleep(1000);
                    break;
                case 5:
                    {
                        // After a 100 ms pause, the DataSource of Inputers[0] is handed to
                        // DataFlow of Outputers[0]. Both collections need an element at index 0
                        // that implements INovelActivityDataPipesInterface, or the index or the
                        // cast throws.
                        System.Threading.Thread.Sleep(100);
                        ((INovelActivityDataPipesInterface)(Outputers[0])).DataFlow(((INovelActivityDataPipesInterface)(Inputers[0])).DataSource);
                    }
                    break;
            }
            // Every index, including one outside 0 to 5, returns ERROR_NO_ERROR.
            return (int)ERROR_CODE.ERROR_NO_ERROR;
        }
    }
}
