using System;

namespace Schedule {
	public interface IMethodCall {
		// gets the paramater list
		ParameterSetterList ParamList {
			get;
		}

		// blocking calls
		object Execute();

		object Execute(IParameterSetter Params);

		void EventHandler(object obj, EventArgs e); //overload for an event trigger, will ignore params

		// asynchronous calls 
		IAsyncResult BeginExecute(AsyncCallback callback, object obj);

		/// <summary>
		/// Non-blocking forms of Execute. The callback and the state object follow the standard
		/// IAsyncResult pattern.
		/// </summary>
		IAsyncResult BeginExecute(IParameterSetter Params, AsyncCallback callback, object obj);
	}
}
