/*
 * Produces keywords by passing the input through Utils.StripHTML and returning an
 * already-completed task, so there is no real asynchronous work to await.
 */
using System.Threading.Tasks;
using GALREVAN.Framework.Common;

namespace GALREVAN.SearchService.Business.Implementation;

public class DefaultKeywordsParser : IKeywordsParser
{
    public Task<string> ExtractKeywords(string input)
    {
        return Task.FromResult(Utils.StripHTML(input));
    }
}
