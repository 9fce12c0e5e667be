/*
 * Evaluates DynamicExpresso expressions for the low-code layer: free-form expressions with the
 * registered provider functions installed, and filter trees of QueryGroup and QueryField turned
 * into one boolean expression. Every call builds a new Interpreter, so variables and functions set
 * for one evaluation never carry over to another. The Eval methods first await each provider's
 * SetFunction in manager order and then evaluate with DynamicData inputs as typed parameters. The
 * FilterEval methods get the expression text from FilterConvert, which binds the comparison values
 * as interpreter variables, and then evaluate it against field values passed in as parameters.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using DynamicExpresso;
using Volo.Abp.DependencyInjection;
using IxvoLio.Abp.LowCode.Enums;

namespace IxvoLio.Abp.LowCode
{
    public class DynamicEval : IDynamicEval, ITransientDependency
    {
        /// <summary>
        /// The manager resolves the providers once and hands back the same instances on every call.
        /// </summary>
        private readonly IDynamicEvalProviderManager _dynamicEvalProviderManager;

        public DynamicEval(IDynamicEvalProviderManager dynamicEvalProviderManager)
        {
            _dynamicEvalProviderManager = dynamicEvalProviderManager;
        }

        /// <summary>
        /// 计算过滤器是否满足条件
        /// 最简单的计算下，不带方法
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public bool FilterEval(List<QueryGroup> filter, Dictionary<string, object> inputs)
        {
            // FilterConvert copies into arguments only the inputs whose key is a field name used
            // in the filter; a field with no entry in inputs is left unbound, so the expression
            // names an unknown identifier and evaluation fails.
            var interpreter = new Interpreter();

            var (executeCode, arguments) = this.FilterConvert(filter, interpreter, inputs, true);

            // This Parameter overload takes its type from the value itself.
            return interpreter.Eval<bool>(executeCode.ToString(), arguments.Select(property => new Parameter(property.Key, property.Value)).ToArray());
        }

        /// <summary>
        /// 动态计算参数
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="expression"></param>
        /// <param name="inputs"></param>
        /// <returns></returns>
        public async Task<T> Eval<T>(string expression, ICollection<DynamicData> inputs)
        {
            var interpreter = new Interpreter();
    
            // Providers are awaited one at a time, so each function is installed before the next
            // provider runs and all of them are in place before evaluation.
            foreach (var provider in _dynamicEvalProviderManager.Providers)
            {
                await provider.SetFunction(interpreter).ConfigureAwait(false);
            }

            // Each parameter is declared with the DynamicData Type, so a null Value still has a
            // known type in the expression.
            return interpreter.Eval<T>(expression, inputs.Select(property => new Parameter(property.Key, property.Type, property.Value)).ToArray());
        }

        /// <summary>
        ///     动态计算参数 用于连接模式
        /// </summary>
        /// <param name="expression"></param>
        /// <param name="inputs"></param>
        /// <returns></returns>
        public async Task<object> Eval(string expression, Type resultType, ICollection<DynamicData> inputs)
        {
            // Same as the generic Eval, but the result type is chosen at runtime and the result
            // comes back as object converted to resultType.
            var interpreter = new Interpreter();
            foreach (var provider in _dynamicEvalProviderManager.Providers)
            {
                await provider.SetFunction(interpreter).ConfigureAwait(false);
            }

            return interpreter.Eval(expression, resultType, inputs.Select(property => new Parameter(property.Key, property.Type, property.Value)).ToArray());
        }

        /// <summary>
        /// 计算过滤器是否满足条件
        /// 最简单的计算下，不带方法
        /// </summary>
        /// <param name="filter"></param>
        /// <returns></returns>
        public bool FilterEval(List<QueryGroup> filter, ICollection<DynamicData> inputs)
        {
            var interpreter = new Interpreter();

            // The empty dictionary makes FilterConvert's arguments empty, so they are ignored;
            // every entry of inputs becomes a parameter, including ones the filter never names.
            var (executeCode, arguments) = this.FilterConvert(filter, interpreter, new Dictionary<string, object>(), true);

            return interpreter.Eval<bool>(executeCode.ToString(), inputs.Select(property => new Parameter(property.Key, property.Type, property.Value)).ToArray());
        }

        /// <summary>
        /// Turns groups and fields into one boolean expression; for example, fields a equal and b
        /// greater joined by Or give " ( a == var_temp_0_0_a || b &gt;  var_temp_0_1_b ) ".
        /// </summary>
        private (StringBuilder executeCode, Dictionary<string, object> arguments) FilterConvert(List<QueryGroup> filter, Interpreter interpreter, Dictionary<string, object> inputs, bool start = false)
        {
            var text = new StringBuilder();
            var outputs = new Dictionary<string, object>();
            var g = 0;
            foreach (var group in filter)
            {
                // The first group's Conjunction is ignored, because nothing comes before it.
                if (g > 0)
                {
                    if (group.Conjunction == Conjunction.And)
                    {
                        text.Append(" && ");
                    }

                    if (group.Conjunction == Conjunction.Or)
                    {
                        text.Append(" || ");
                    }
                }
                
                // Each group is parenthesized, so a group-level Or joins whole groups; inside a
                // group the usual precedence applies, so fields a Or, b And, c give a || b && c,
                // which is a || (b && c).
                text.Append(" ( ");
                var f = 0;
                foreach (var field  in group.Fields)
                {
                    if (f > 0)
                    {
                        if (field.Conjunction == Conjunction.And)
                        {
                            text.Append(" && ");
                        }

                        if (field.Conjunction == Conjunction.Or)
                        {
                            text.Append(" || ");
                        }
                    }

                    // The name is written into the expression text as an identifier, so anything
                    // that is not a plain identifier is rejected before any text is built; a.b or
                    // x==1 throws here.
                    if (!IsIdentifier(field.Name))
                    {
                        throw new ArgumentException($"Invalid field name: {field.Name}", nameof(filter));
                    }

                    // Each comparison value is bound as a variable named var_temp_ plus the group
                    // and field numbers and the field name, never spliced into the text, so user
                    // values cannot change the expression.
                    var variableName = $"var_temp_{g}_{f}_";
                    // DateTime.TryParse uses the current culture; if parsing fails no variable is
                    // set, and evaluation then meets an undefined identifier.
                    if (field.CsType == typeof(DateTime))
                    {
                        if (DateTime.TryParse(field.Value.ToString(), out var date))
                        {
                            interpreter.SetVariable(variableName + field.Name, date);
                        }
                    }
                    else
                    {
                        // Every non-date value is bound as CsType (a string when CsType is unset).
                        var type = field.CsType ?? typeof(string);
                        // The invariant culture makes "1.5" convert to decimal the same way on
                        // every server; a value that cannot be converted to the type throws here,
                        // before anything is evaluated.
                        interpreter.SetVariable(variableName + field.Name, Convert.ChangeType(field.Value, type, CultureInfo.InvariantCulture), type);
                    }
                    
                    // The operand is rebuilt as variableName plus field.Name, which must match the
                    // name given to SetVariable above.
                    switch (field.Operation)
                    {
                        case Operation.Equal:
                            text.AppendFormat("{0} == {1}{0}", field.Name, variableName);
                            break;
                        case Operation.NotEqual:
                            text.AppendFormat("{0} !=  {1}{0}", field.Name, variableName);
                            break;
                        case Operation.LessThan:
                            text.AppendFormat("{0} <  {1}{0}", field.Name, variableName);
                            break;
                        case Operation.GreaterThan:
                            text.AppendFormat("{0} >  {1}{0}", field.Name, variableName);
                            break;
                        case Operation.LessThanOrEqual:
                            text.AppendFormat("{0} <=  {1}{0}", field.Name, variableName);
                            break;
                        case Operation.GreaterThanOrEqual:
                            text.AppendFormat("{0} >=  {1}{0}", field.Name,  variableName);
                            break;
                        // This replaces the binding made above with a plain string, so Like always
                        // compares strings whatever CsType is; string.Contains is case-sensitive
                        // and needs the field value to be a string at evaluation.
                        case Operation.Like:
                            text.AppendFormat("{0}.Contains({1}{0})", field.Name, variableName);
                            // The % wildcards are stripped from the compared value, so "%abc%"
                            // becomes a Contains test for "abc".
                            interpreter.SetVariable(variableName + field.Name, field.Value.Replace("%",""));
                            break;
                        case Operation.NotLike:

                            // The negation applies to the whole Contains call, so the field passes
                            // when the value does not contain the text.
                            text.AppendFormat("!{0}.Contains({1}{0})", field.Name, variableName);
                            interpreter.SetVariable(variableName + field.Name, field.Value.Replace("%",""));
                            break;
                        default:
                            // An unhandled operation adds a literal true: beside && siblings it
                            // adds no restriction, and beside || siblings it makes the whole group
                            // true.
                            text.Append(" true ");
                            break;
                    }

                    // The same field name used in several groups maps to the same input, so
                    // writing it again only stores the same value.
                    if (inputs.TryGetValue(field.Name, out var value))
                    {
                        outputs[field.Name] = value;
                    }
                    f++;
                }

                text.Append(" ) ");
                g++;
            }
            return ( executeCode: text, arguments:outputs);
        }

        /// <summary>
        /// Accepts a letter or underscore first, then only letters, digits or underscores: _x1 and
        /// 价格 pass, 1x and a-b fail; char.IsLetter also accepts non-Latin letters.
        /// </summary>
        private static bool IsIdentifier(string name)
        {
            if (string.IsNullOrEmpty(name) || !(char.IsLetter(name[0]) || name[0] == '_'))
            {
                return false;
            }

            return name.All(c => char.IsLetterOrDigit(c) || c == '_');
        }
    }
}
