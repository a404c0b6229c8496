/*
 * One indexing pass over an application; DefaultGlobalSearchIndexer runs each registered
 * implementation in turn.
 */
using System.Threading.Tasks;

namespace GALREVAN.SearchService.Business;

public interface ISearchIndexer
{
    Task Index(string applicationId);
}
