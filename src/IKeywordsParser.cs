/*
 * Contract that turns raw input text into a keyword string asynchronously.
 */
using System.Threading.Tasks;

namespace GALREVAN.SearchService.Business;

public interface IKeywordsParser
{
    Task<string> ExtractKeywords(string input);
}
