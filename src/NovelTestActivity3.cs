/*
 * A six-step test activity built on NovelGeneralActivity and displayed as 测试活动3. The constructor
 * adds the steps in order. DataProcessingStep picks the work by _currentProcessingStepIndex:
 * indexes 0 to 4 each wait one second, and index 5 waits 100 ms and then passes the first input's
 * DataSource to the first output's DataFlow. No step calls Suspend.
 */
using NovelGeneralActivity;
using NovelProtocolInterface;
using NovelUILib;

namespace NovelTestActivityTest
{
    public class NovelTestActivity3 : NovelGeneralActivity.NovelGeneralActivity
    {
        public override string ActivityName
        {
            get
            {
                return "NovelTestActivity3";
            }
        }
        public NovelTestActivity3()
        {
            ActivityDisplayName = "测试活动3";

            // The order of these calls fixes the switch indexes: Step1 is index 0 and Step6 is
            // index 5.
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
            // Both branches return the base result unchanged.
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
                    System.Threading.Thread.Sleep(1000);
                    break;
                case 4:
                    System.Threading.Thread.Sleep(1000);
                    break;
                case 5:
                    {
                        // Inputers and Outputers each need an element at index 0 that implements
                        // INovelActivityDataPipesInterface, or the index or the cast throws.
                        System.Threading.Thread.Sleep(100);
                        ((INovelActivityDataPipesInterface)(Outputers[0])).DataFlow(((INovelActivityDataPipesInterface)(Inputers[0])).DataSource);
                    }
                    break;
            }
            // Any other index does nothing and still returns ERROR_NO_ERROR.
            return (int)ERROR_CODE.ERROR_NO_ERROR;
        }
    }
}
