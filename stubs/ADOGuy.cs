// Stand-in for the outside ADOGuy expression evaluator (no registry serves it): only
// EvaluateToBool, which BoolKontrola calls with C#-syntax comparisons such as
// "(1500.5D+-200.25D==1300.25)". The DynamicExpresso package evaluates the text,
// numeric literals as double.
using DynamicExpresso;

namespace ADOGuy
{
    public static class Evaluator
    {
        public static bool EvaluateToBool(string izraz)
        {
            return (bool)new Interpreter().SetDefaultNumberType(DefaultNumberType.Double).Eval(izraz);
        }
    }
}
