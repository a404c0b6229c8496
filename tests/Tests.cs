/*
 * Tests the global indexer's ordering and error handling, and the parser's HTML stripping. Fake
 * indexers append to a shared call list so that order can be checked, and a FakeLogger records
 * what was logged.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using GALREVAN.SearchService.Business.Implementation;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Testing;
using Xunit;

namespace GALREVAN.SearchService.Business.Tests;

public class Tests
{
    /// <summary>
    /// A record that wraps a delegate, so each test can define an indexer's behaviour inline.
    /// </summary>
    private record Indexer(Func<string, Task> Run) : ISearchIndexer
    {
        public Task Index(string applicationId) => Run(applicationId);
    }

    private readonly List<string> _calls = new();
    private readonly FakeLogger<DefaultGlobalSearchIndexer> _logger = new();

    [Fact]
    public async Task IndexRunsEveryIndexerInOrder()
    {
        // The first indexer's delay means "second" would be recorded first unless each indexer is
        // awaited before the next one starts.
        var first = new Indexer(async id => { await Task.Delay(50); _calls.Add("first " + id); });
        var second = new Indexer(id => { _calls.Add("second " + id); return Task.CompletedTask; });
        await new DefaultGlobalSearchIndexer(new[] { first, second }, _logger).Index("app1");
        Assert.Equal(new[] { "first app1", "second app1" }, _calls);
    }

    [Fact]
    public async Task FailingIndexerIsLoggedAndOthersStillRun()
    {
        var error = new InvalidOperationException();
        // Throws synchronously from the delegate, so the test expects the error to be logged at
        // Error with this same exception and the next indexer to still run.
        var failing = new Indexer(id => throw error);
        var next = new Indexer(id => { _calls.Add(id); return Task.CompletedTask; });
        await new DefaultGlobalSearchIndexer(new[] { failing, next }, _logger).Index("app1");
        Assert.Equal(new[] { "app1" }, _calls);
        Assert.Equal(LogLevel.Error, _logger.LatestRecord.Level);
        Assert.Same(error, _logger.LatestRecord.Exception);
    }

    [Fact]
    public async Task ExtractKeywordsStripsHtml()
    {
        Assert.Equal("Hello world", await new DefaultKeywordsParser().ExtractKeywords("<p>Hello <b>world</b></p>"));
    }
}
