// Stand-in for the date API, not a calendar; see DateApiStub.cs. Listens on http://localhost:5000 unless --urls says otherwise.
using Microsoft.Extensions.Hosting;

NepalSambatToday.Stubs.DateApiStub.Start(args).WaitForShutdown();
