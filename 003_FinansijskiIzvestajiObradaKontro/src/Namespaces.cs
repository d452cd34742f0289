// Namespaces that the files name only in using lines; nothing is used from them.
namespace ErrorHandler { }
namespace FinansijskiIzvestaji.Logika.StrukturaEA { }
namespace FinansijskiIzvestaji.Logika.Controllers_I_ManagersI { }
namespace FinansijskiIzvestaji.Logika.Modeli { }
