// Stand-in for the host program's framework (namespace NovelProtocolInterface), which can't be had here.
namespace NovelProtocolInterface
{
    public enum ERROR_CODE
    {
        ERROR_NO_ERROR = 0,
    }

    /// <summary>
    /// A data pipe between two activities.
    /// </summary>
    public interface INovelActivityDataPipesInterface
    {
        object DataSource { get; }

        int DataFlow(object data);
    }

    /// <summary>
    /// The pipe the host connects to an activity's Inputers and Outputers.
    /// </summary>
    public class NovelActivityDataPipe : INovelActivityDataPipesInterface
    {
        public object DataSource { get; private set; }

        /// <summary>
        /// Data that flows into the pipe becomes its DataSource.
        /// </summary>
        public int DataFlow(object data)
        {
            DataSource = data;
            return (int)ERROR_CODE.ERROR_NO_ERROR;
        }
    }
}
