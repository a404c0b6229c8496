/*
 * Indexes a single object of type T, given an application id and an object id.
 */
using System.Threading.Tasks;

namespace GALREVAN.SearchService.Business;

public interface IObjectIndexer<T>
{
    Task Index(string applicationId, string id);
}
