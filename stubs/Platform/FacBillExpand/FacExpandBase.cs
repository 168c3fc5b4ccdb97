// Stand-in for the ERP platform's FacBillExpand.FacExpandBase: the client's gateway to the application
// server's named operations. The server is stood in by the classes of stubs/AppServer, called in-process.
//
// Dispatch rule:
// - new FacExpandBase(module, logic, assembly[, route]) calls class AppServer.<assembly>.<logic>
//   (e.g. AppServer.LgcWMS.Wms_ScanPublic); new FacExpandBase(module) calls AppServer.LgcWMS.<module>.
//   The route argument (1 = the WCF service, 0 = direct) reaches the same class. Names match ignoring case.
// - The operation name is the public instance method's name. An operation name that is not a C#
//   identifier (e.g. "1", "3" in WMS_Update.cs) maps to "Op_" + the name with every character other
//   than a letter, digit or '_' replaced by '_' (so "1" -> Op_1).
// - Every operation has the signature `public DataSet Name(string[] parameters, DataSet data)`;
//   parameters is never null (empty when the caller passes none), data is null when none is passed.
//   The class gets a new instance per call, with ModuleCode set (AppServer.ServerLogic).
// - ExecEspecialOperate2 returns the operation's DataSet; ExecEspecialOperate returns the first cell of
//   its first table as text ("" when there is no table, row or cell). Operations that report success
//   return "0" that way, any other text being the message for the user.
// - A class or operation that is not written throws NotImplementedException naming it; an exception
//   inside an operation reaches the caller as it is.
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace FacBillExpand
{
    /// <summary>
    /// Calls the named operations of a logic module of the application server.
    /// </summary>
    public class FacExpandBase
    {
        private readonly string moduleCode;
        private readonly string logicName;
        private readonly string assemblyName;

        /// <summary>The logic module named like the module code, in LgcWMS.</summary>
        public FacExpandBase(string moduleCode) : this(moduleCode, moduleCode, "LgcWMS") { }

        public FacExpandBase(string moduleCode, string logicName, string assemblyName)
        {
            this.moduleCode = moduleCode;
            this.logicName = logicName;
            this.assemblyName = assemblyName;
        }

        /// <summary>route 1 is the WCF service in the ERP; here it reaches the same logic class.</summary>
        public FacExpandBase(string moduleCode, string logicName, string assemblyName, int route) : this(moduleCode, logicName, assemblyName) { }

        public DataSet ExecEspecialOperate2(string operateName, DataSet data)
        {
            return Invoke(operateName, null, data);
        }

        public DataSet ExecEspecialOperate2(string operateName, params string[] parameters)
        {
            return Invoke(operateName, parameters, null);
        }

        public DataSet ExecEspecialOperate2(string operateName, string[] parameters, DataSet data)
        {
            return Invoke(operateName, parameters, data);
        }

        public string ExecEspecialOperate(string operateName, DataSet data)
        {
            return FirstCell(Invoke(operateName, null, data));
        }

        public string ExecEspecialOperate(string operateName, params string[] parameters)
        {
            return FirstCell(Invoke(operateName, parameters, null));
        }

        public string ExecEspecialOperate(string operateName, string[] parameters, DataSet data)
        {
            return FirstCell(Invoke(operateName, parameters, data));
        }

        /// <summary>The first cell of the first table as text, "" when there is none.</summary>
        internal static string FirstCell(DataSet ds)
        {
            if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0 || ds.Tables[0].Columns.Count == 0) return "";
            return Convert.ToString(ds.Tables[0].Rows[0][0]);
        }

        /// <summary>Method name of an operation (see the dispatch rule at the top).</summary>
        internal static string MethodName(string operateName)
        {
            bool identifier = operateName.Length > 0 && (char.IsLetter(operateName[0]) || operateName[0] == '_')
                && operateName.All(c => char.IsLetterOrDigit(c) || c == '_');
            return identifier ? operateName : "Op_" + new string(operateName.Select(c => char.IsLetterOrDigit(c) || c == '_' ? c : '_').ToArray());
        }

        /// <summary>True when the logic module has the operation.</summary>
        internal bool HasOperation(string operateName)
        {
            Type type;
            return FindOperation(operateName, out type) != null;
        }

        private MethodInfo FindOperation(string operateName, out Type type)
        {
            type = typeof(FacExpandBase).Assembly.GetType("AppServer." + assemblyName + "." + logicName, false, true);
            return type == null ? null : type.GetMethod(MethodName(operateName), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase,
                null, new[] { typeof(string[]), typeof(DataSet) }, null);
        }

        private DataSet Invoke(string operateName, string[] parameters, DataSet data)
        {
            Type type;
            MethodInfo method = FindOperation(operateName, out type);
            string className = "AppServer." + assemblyName + "." + logicName;
            if (type == null)
                throw new NotImplementedException("Application server logic module not written: " + className + " (operation " + operateName + ")");
            if (method == null)
                throw new NotImplementedException("Application server operation not written: " + className + "." + operateName);
            object logic = Activator.CreateInstance(type);
            AppServer.ServerLogic serverLogic = logic as AppServer.ServerLogic;
            if (serverLogic != null) serverLogic.ModuleCode = moduleCode;
            try
            {
                return (DataSet)method.Invoke(logic, new object[] { parameters ?? new string[0], data });
            }
            catch (TargetInvocationException ex)
            {
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }
    }
}
