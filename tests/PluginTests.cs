/*
 * Checks the plug-in's creator and its activities through the same entry point the host uses. One
 * test pins the class list, checks that assigning the list doesn't change it, and checks that
 * lookup by name returns an activity whose ActivityName matches, or null. The other test runs each
 * activity from start to end over a pair of pipes and counts how often it suspends.
 */
using NovelGeneralCreatorNS;
using NovelProtocolInterface;
using Xunit;

namespace NovelTestActivityTest.Tests
{
    /// <summary>
    /// Each test goes through the plug-in's entry point, as the host does. Nothing here creates
    /// NovelTestActivity1 or the WPF panels: they can't load off Windows.
    /// </summary>
    public class PluginTests
    {
        static INovelGeneralCreator CreateCreator()
        {
            return new NovelGeneralFactoryNS.DllMain().CreateGFCreator();
        }

        [Fact]
        public void CreatorListsItsClassesAndCreatesThemByName()
        {
            NovelGeneralFactoryNS.DllMain dllMain = new NovelGeneralFactoryNS.DllMain();
            INovelGeneralCreator creator = dllMain.CreateGFCreator();
            // Each CreateGFCreator call must return a distinct creator instance.
            Assert.NotSame(creator, dllMain.CreateGFCreator());

            string[] expected = { "NovelTestActivity", "NovelTestActivity1", "NovelTestActivity2", "NovelTestActivity3" };
            Assert.Equal(expected, creator.GFClassList);
            // The creator keeps its own list, so assigning a new one must not change what it
            // reports.
            creator.GFClassList = new[] { "Other" };
            Assert.Equal(expected, creator.GFClassList);

            foreach (string name in new[] { "NovelTestActivity", "NovelTestActivity2", "NovelTestActivity3" })
            {
                NovelGeneralActivity.NovelGeneralActivity activity = Assert.IsAssignableFrom<NovelGeneralActivity.NovelGeneralActivity>(creator.CreateObject(name));
                Assert.Equal(name, activity.ActivityName);
            }
            Assert.Null(creator.CreateObject("NoSuchActivity"));
            // A null name must give null rather than throw.
            Assert.Null(creator.CreateObject(null));
        }

        /// <summary>
        /// expectedSuspends is how many times the activity raises Suspended in one run: 1 for
        /// NovelTestActivity and 0 for the other two.
        /// </summary>
        [Theory]
        [InlineData("NovelTestActivity", 1)]
        [InlineData("NovelTestActivity2", 0)]
        [InlineData("NovelTestActivity3", 0)]
        public void RunPassesTheInputToTheOutput(string name, int expectedSuspends)
        {
            NovelGeneralActivity.NovelGeneralActivity activity = (NovelGeneralActivity.NovelGeneralActivity)CreateCreator().CreateObject(name);
            NovelActivityDataPipe input = new NovelActivityDataPipe();
            NovelActivityDataPipe output = new NovelActivityDataPipe();
            input.DataFlow("data");
            activity.Inputers.Add(input);
            activity.Outputers.Add(output);
            int suspends = 0;
            activity.Suspended += (sender, e) =>
            {
                suspends++;
                // Any suspension must come before the activity writes its output, so the output
                // pipe is still empty whenever this handler runs.
                Assert.Null(output.DataSource);
            };

            Assert.Equal((int)ERROR_CODE.ERROR_NO_ERROR, activity.Init());
            Assert.Equal((int)ERROR_CODE.ERROR_NO_ERROR, activity.Run());

            Assert.Equal("data", output.DataSource);
            Assert.Equal(expectedSuspends, suspends);
        }
    }
}
