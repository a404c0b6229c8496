/*
 * Builds a console program that reads keywords out of HTML given on the command line. It registers
 * console logging, the keyword parser, the global indexer and one ISearchIndexer, then passes the
 * first argument to the global indexer as the application id. With no arguments, args[0] throws
 * before any indexing starts.
 */
#:project ../src/GALREVAN.SearchService.Business.csproj
#:package Microsoft.Extensions.DependencyInjection@10.0.0
#:package Microsoft.Extensions.Logging.Console@10.0.0
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using GALREVAN.SearchService.Business;
using GALREVAN.SearchService.Business.Implementation;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

using var services = new ServiceCollection()
    .AddLogging(logging => logging.AddConsole())
    .AddSingleton<IKeywordsParser, DefaultKeywordsParser>()
    .AddSingleton<IGlobalSearchIndexer, DefaultGlobalSearchIndexer>()
    .AddSingleton<ISearchIndexer>(provider =>
        new ArgumentsIndexer(provider.GetRequiredService<IKeywordsParser>(), args.Skip(1)))
    .BuildServiceProvider();
await services.GetRequiredService<IGlobalSearchIndexer>().Index(args[0]);

class ArgumentsIndexer : ISearchIndexer
{
    private readonly IKeywordsParser _keywordsParser;
    private readonly IEnumerable<string> _html;

    public ArgumentsIndexer(IKeywordsParser keywordsParser, IEnumerable<string> html)
    {
        _keywordsParser = keywordsParser;
        _html = html;
    }

    public async Task Index(string applicationId)
    {
        foreach (var input in _html)
        {
            // Inputs are parsed one at a time, and each line is printed as "applicationId:
            // keywords".
            Console.WriteLine($"{applicationId}: {await _keywordsParser.ExtractKeywords(input)}");
        }
    }
}
