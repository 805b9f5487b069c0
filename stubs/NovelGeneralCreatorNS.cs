// Stand-in for the host program's framework (namespace NovelGeneralCreatorNS), which can't be had here.
namespace NovelGeneralCreatorNS
{
    /// <summary>
    /// What the host asks of a plug-in's creator: the names it supports and an object by name.
    /// </summary>
    public interface INovelGeneralCreator
    {
        string[] GFClassList { get; set; }

        object CreateObject(string strClassName);
    }
}
