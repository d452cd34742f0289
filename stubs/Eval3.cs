// Stand-in for the outside expression library Eval3 (no registry serves it): only the members
// that RacunskaKontrola and frmKreiranjeIzvestajaKontrolerKI call. The text is evaluated by the
// DynamicExpresso package, numeric literals as double; a numeric result comes back as a boxed double.
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using DynamicExpresso;

namespace Eval3
{
    public enum eParserSyntax { cSharp, msExcel }

    public class opCode
    {
        public object value { get; private set; }

        internal opCode(object value)
        {
            this.value = value;
        }
    }

    public class Evaluator
    {
        private readonly Interpreter interpreter = new Interpreter().SetDefaultNumberType(DefaultNumberType.Double);

        public Evaluator(eParserSyntax syntax, bool caseSensitive)
        {
        }

        /// <summary>Makes the public methods of the object callable by name in expressions.</summary>
        public void AddEnvironmentFunctions(object funkcije)
        {
            foreach (MethodInfo m in funkcije.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                if (!m.IsSpecialName && !m.IsGenericMethod && m.GetParameters().All(p => !p.ParameterType.IsByRef))
                    interpreter.SetFunction(m.Name, m.CreateDelegate(Expression.GetDelegateType(m.GetParameters().Select(p => p.ParameterType).Concat(new[] { m.ReturnType }).ToArray()), funkcije));
        }

        public opCode Parse(string izraz)
        {
            object rezultat = interpreter.Eval(izraz);
            return new opCode(rezultat is bool ? rezultat : Convert.ToDouble(rezultat));
        }
    }
}
