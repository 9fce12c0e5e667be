// The library's example: starts an ABP application on AbpLowCodeCoreModule, then evaluates a
// formula and a filter and converts Radio and Checkbox values through the code table in
// appsettings.json.
using System;
using System.Collections.Generic;
using System.Linq;
using IxvoLio.Abp.LowCode;
using IxvoLio.Abp.LowCode.Enums;
using IxvoLio.Abp.LowCode.FieldTypeProviders;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;

using var app = await AbpApplicationFactory.CreateAsync<AbpLowCodeCoreModule>(options =>
{
    // Points configuration at the program's own folder, so the appsettings.json beside the built
    // program supplies the code table whatever the working directory is.
    options.Configuration.BasePath = AppContext.BaseDirectory;
});
// Runs module initialization; the services below are resolved only after it.
await app.InitializeAsync();

var eval = app.ServiceProvider.GetRequiredService<IDynamicEval>();
// Each input carries a name, a declared type and a value, and formulas and filters refer to inputs
// by name.
var inputs = new List<DynamicData>
{
    new DynamicData("price", typeof(decimal), 19.95m),
    new DynamicData("quantity", typeof(int), 3),
    new DynamicData("signed", typeof(string), "2024-01-31")
};
Console.WriteLine("price = 19.95, quantity = 3, signed = 2024-01-31");
// price * quantity is 19.95 * 3 = 59.85 before Round takes it to one decimal place.
Console.WriteLine($"Round(price * quantity, 1) = {await eval.Eval<decimal>("Round(price * quantity, 1)", inputs)}");
// 2024 is a leap year, so 30 days after 31 January is 1 March.
Console.WriteLine($"AddDay(signed, 30) = {await eval.Eval<string>("AddDay(signed, 30)", inputs)}");

var filter = new List<QueryGroup>
{
    new QueryGroup { Fields = { new QueryField { Name = "city", CsType = typeof(string), Operation = Operation.Like, Value = "%lon%" } } }
};
// The same filter matches london, which contains lon, and rejects paris on the next line.
Console.WriteLine($"city Like %lon%, for city = london: {eval.FilterEval(filter, new Dictionary<string, object> { ["city"] = "london" })}");
Console.WriteLine($"city Like %lon%, for city = paris: {eval.FilterEval(filter, new Dictionary<string, object> { ["city"] = "paris" })}");

var fieldTypes = app.ServiceProvider.GetRequiredService<IFieldTypeProviderManager>().Providers;
// syscode names the code group, here group 1, in which ParserAsync looks up names.
var codeGroup = new Dictionary<string, string> { ["syscode"] = "1" };
var radio = fieldTypes.OfType<RadioFieldTypeProvider>().Single();
Console.WriteLine($"Radio 12 shown as {await radio.StandardAsync(12L)}, 广州 stored as {await radio.ParserAsync("广州", codeGroup)}");
var checkbox = fieldTypes.OfType<CheckboxFieldTypeProvider>().Single();
Console.WriteLine($"Checkbox 11;13 shown as {await checkbox.StandardAsync("11;13")}, 北京;上海 stored as {await checkbox.ParserAsync("北京;上海", codeGroup)}");

await app.ShutdownAsync();
