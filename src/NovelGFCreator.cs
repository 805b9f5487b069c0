/*
 * Maps a class-name string to a new instance of one of the four test activity classes, and
 * publishes the accepted names through GFClassList.
 */
using NovelGeneralCreatorNS;

namespace NovelTestActivityTest
{
    public class NovelGFCreator : INovelGeneralCreator
    {
        string[] SupportClassNames = { "NovelTestActivity", "NovelTestActivity1", "NovelTestActivity2", "NovelTestActivity3" };

        public string[] GFClassList
        {
            get
            {
                return SupportClassNames;
            }
            // Assigned values are discarded, so GFClassList always returns the four names above.
            set { }
        }
        public object CreateObject(string strClassName)
        {
            object obj = null;
            switch (strClassName)
            {
                case "NovelTestActivity":
                    obj = new NovelTestActivity();
                    break;
                case "NovelTestActivity1":
                    obj = new NovelTestActivity1();
                    break;
                case "NovelTestActivity2":
                    obj = new NovelTestActivity2();
                    break;
                case "NovelTestActivity3":
                    obj = new NovelTestActivity3();
                    break;
            }
            // A null or unlisted name matches no case, so the method returns null.
            return obj;
        }
    }
}
