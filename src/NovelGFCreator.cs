using NovelGeneralCreatorNS;

namespace NovelTestActivityTest
{
    public class NovelGFCreator : INovelGeneralCreator
    {
        /// <summary>
        /// These names must match the case labels in CreateObject exactly, or a listed class cannot
        /// be created.
        /// </summary>
        string[] SupportClassNames = { "NovelTestActivity", "NovelTestActivity1", "NovelTestActivity2", "NovelTestActivity3" };

        public string[] GFClassList
        {
            get
            {
                return SupportClassNames;
            }
            // Setter ignores assignments, so the supported list stays fixed.
            set { }
        }
        public object CreateObject(string strClassName)
        {
            object obj = null;
            // An unknown or null class name matches no case and yields null, so callers must check
            // the result.
            switch (strClassName)
            {
                case "NovelTestActivity":
                    NovelGeneralActivity.NovelGeneralActivity activity = new NovelTestActivity();
                    obj = activity;
                    break;
                case "NovelTestActivity1":
                    NovelGeneralActivity.NovelGeneralActivity activity1 = new NovelTestActivity1();
                    obj = activity1;
                    break;
                case "NovelTestActivity2":
                    NovelGeneralActivity.NovelGeneralActivity activity2 = new NovelTestActivity2();
                    obj = activity2;
                    break;
                case "NovelTestActivity3":
                    NovelGeneralActivity.NovelGeneralActivity activity3 = new NovelTestActivity3();
                    obj = activity3;
                    break;
            }
            return obj;
        }
    }
}
