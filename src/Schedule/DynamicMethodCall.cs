using System.Reflection;
using System;
namespace Schedule
{
    //***************************************************************
    // Delegates for a method call
    public delegate object Exec();
    /// <param name="Param">
    /// ParameterSetter for partial filling of a parameterList. All these values will be used when the method is Executed
    /// </param>
    public delegate object Exec2(IParameterSetter Param);

    /// <summary>
    /// Methodcall that may be called in an expression tree
    /// (i.e. calls events)
    /// </summary>

	public class DynamicMethodCall: MethodCallBase, IMethodCall
	{
        // Object to target for the methodcall, when using a static
        // method, this object will be null by default
        private Object _obj;
        // MethodInfo of the method to call
		private MethodInfo _method;
		
        private Exec _exec;

        /// <summary>
        /// Construct using the MethodInfo of the method to target
        /// Setters are not set
        /// </summary>
        /// <param name="method">MethodInfo of the method to call (static)</param>
		public DynamicMethodCall(MethodInfo method)
		{
			// A null target requires a static method. Invoke throws TargetException for an
			// instance method.
			_obj = null;
			_method = method;
		}
        // Construct using the MethodInfo of the method to target and its object
		public DynamicMethodCall(object obj, MethodInfo method)
		{
			_obj = obj;
			_method = method;
		}
        /// <summary>
        /// Construct using the MethodInfo of the method to target, its object and its parameters
        /// </summary>
        /// <param name="obj">Object to invoke the method on, may be null for static calls</param>
        /// <param name="method">MethodInfo of the target method</param>
        /// <param name="setter">Parameters to use</param>
		public DynamicMethodCall(object obj, MethodInfo method, IParameterSetter setter)
		{
			_obj = obj;
			_method = method;
			// This setter is consulted first. Setters added later through ParamList are asked
			// after it.
			ParamList.Add(setter);
		}
        //"GET/SET": Target Method of the object
        public MethodInfo Method
        {
            set { _method = value; }
            get { return (_method); }
        }
		#region IMethodCall Members

		public object Execute()
		{
			// Parameters are rebuilt from the setters on every call. Exceptions thrown by the
			// target arrive wrapped in TargetInvocationException.
			return(_method.Invoke(_obj, GetParameterList(Method)));
		}

		public object Execute(IParameterSetter Params)
		{
			// Params is only asked for positions that none of the assigned setters filled.
			return(_method.Invoke(_obj, GetParameterList(Method, Params)));
		}

        /// <summary>
        /// Use the methodcall as EventHandler for events
        /// ignores all event parameters
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="e"></param>
        public void EventHandler(object obj, EventArgs e)
        {
            // Ignore all parameters
            Execute();
        }

        // Begin and end Asynchronous calles

		public IAsyncResult BeginExecute(AsyncCallback callback, object obj)
		{
			// Runs Execute on a thread-pool thread, and the callback runs there when it finishes.
			// Each call replaces the delegate held in _exec.
			_exec = new Exec(Execute);
			return(_exec.BeginInvoke(callback, obj));
		}
		public IAsyncResult BeginExecute(IParameterSetter Params, AsyncCallback callback, object obj)
		{
			Exec2 exec = new Exec2(Execute);
			return(exec.BeginInvoke(Params, callback, obj));
		}
		#endregion
	}
}
