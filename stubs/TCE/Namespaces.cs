// Stands in for the tag/comment editor library (TCE): namespaces that callers name with no type of their own.
namespace TCE.ICore.Factories { }
namespace TCE.ICore.Exceptions { }
namespace TCE.ICore.Utilities { }
namespace TCE.ICore.Services { }
namespace TCE.Core { }
