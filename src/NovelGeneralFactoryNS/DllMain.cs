/*
 * Entry point that hands out a new NovelGFCreator as an INovelGeneralCreator.
 */
namespace NovelGeneralFactoryNS
{
    public class DllMain
    {
        public NovelGeneralCreatorNS.INovelGeneralCreator CreateGFCreator()
        {
            return new NovelTestActivityTest.NovelGFCreator();
        }
    }
}
