/*
 * Contract for indexing everything belonging to one application, identified by its id.
 */
using System.Threading.Tasks;

namespace GALREVAN.SearchService.Business;

public interface IGlobalSearchIndexer
{
    Task Index(string applicationId);
}
