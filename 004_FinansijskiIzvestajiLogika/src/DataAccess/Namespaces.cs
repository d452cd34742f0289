// Namespaces that the files name only in using lines; nothing is used from them.
namespace StaticData { }
namespace ErrorHandler { }
namespace DataAccess.ADO.QMBuilder { }
namespace FinansijskiIzvestaji.Logika.sistemskeOperacije { }
namespace FinansijskiIzvestaji.Logika.Repozitorijum { }
namespace FinansijskiIzvestaji.Logika.DataAcessObj { }
