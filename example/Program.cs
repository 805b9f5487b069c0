/*
 * Runs one activity from the command line. The plug-in's creator builds the class named by the
 * first argument, one pipe feeds in the second argument, and another pipe collects the result. The
 * exit code is 2 for wrong usage, 1 for an unsupported name, or else the activity's own result
 * code.
 */
using System;
using NovelGeneralCreatorNS;
using NovelProtocolInterface;

namespace NovelTestActivityExample
{
    /// <summary>
    /// The host's part of a run: dotnet run --project example -- &lt;class name&gt; &lt;data&gt;
    /// </summary>
    class Program
    {
        static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: dotnet run --project example -- <class name> <data>");
                return 2;
            }
            INovelGeneralCreator creator = new NovelGeneralFactoryNS.DllMain().CreateGFCreator();
            Console.WriteLine("GFClassList: " + string.Join(", ", creator.GFClassList));

            // CreateObject returns null for an unknown name, and the as-cast turns any object that
            // isn't an activity into null too, so both cases exit with 1.
            NovelGeneralActivity.NovelGeneralActivity activity = creator.CreateObject(args[0]) as NovelGeneralActivity.NovelGeneralActivity;
            if (activity == null)
            {
                Console.Error.WriteLine(args[0] + " isn't supported.");
                return 1;
            }
            NovelActivityDataPipe input = new NovelActivityDataPipe();
            NovelActivityDataPipe output = new NovelActivityDataPipe();
            input.DataFlow(args[1]);
            activity.Inputers.Add(input);
            activity.Outputers.Add(output);
            // Suspended is raised on this thread inside Run, so blocking on ReadLine pauses the
            // run until Enter is pressed.
            activity.Suspended += (sender, e) =>
            {
                Console.WriteLine(activity.ActivityDisplayName + " is suspended; press Enter to go on.");
                Console.ReadLine();
            };

            int iRet = activity.Init();
            if (iRet == (int)ERROR_CODE.ERROR_NO_ERROR)
            {
                iRet = activity.Run();
            }
            Console.WriteLine("Output: " + output.DataSource);
            return iRet;
        }
    }
}
