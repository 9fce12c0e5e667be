/*
 * Starts one ABP application that every test class in the Abp collection shares, with its
 * configuration built in memory. Each code row is written as Id,ParentId,Name and flattened into
 * indexed SysCodes keys, which bind back into a list of codes. The group row 1 sits under parent
 * 0.
 */
using System;
using System.Collections.Generic;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Xunit;

namespace IxvoLio.Abp.LowCode.Tests;

/// <summary>
/// One ABP application started on AbpLowCodeCoreModule for all tests. The stand-in's code table:
/// group 1 holds 11 北京, 12 上海 and 13 广州.
/// </summary>
public class AbpFixture : IDisposable
{
    public AbpFixture()
    {
        var settings = new Dictionary<string, string> { ["Abp:Telemetry:IsEnabled"] = "false" };
        // Row format is Id,ParentId,Name, and each row becomes the keys SysCodes:i:Id,
        // SysCodes:i:ParentId and SysCodes:i:Name.
        var codes = new[] { "1,0,城市", "11,1,北京", "12,1,上海", "13,1,广州" };
        for (var i = 0; i < codes.Length; i++)
        {
            var parts = codes[i].Split(',');
            settings[$"SysCodes:{i}:Id"] = parts[0];
            settings[$"SysCodes:{i}:ParentId"] = parts[1];
            settings[$"SysCodes:{i}:Name"] = parts[2];
        }

        var configuration = new ConfigurationBuilder().AddInMemoryCollection(settings).Build();
        // ReplaceConfiguration makes the in-memory settings the configuration the application
        // reads.
        App = AbpApplicationFactory.Create<AbpLowCodeCoreModule>(options => options.Services.ReplaceConfiguration(configuration));
        App.Initialize();
    }

    public IAbpApplicationWithInternalServiceProvider App { get; }

    public T Get<T>() => App.ServiceProvider.GetRequiredService<T>();

    public void Dispose()
    {
        App.Shutdown();
        App.Dispose();
    }
}

[CollectionDefinition("Abp")]
public class AbpCollection : ICollectionFixture<AbpFixture>
{
}
