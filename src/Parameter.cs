using System.Collections.Generic;

namespace CSharp.SqlServer {
	/// <summary>
	/// 降低对 Dictionary[] 的依赖，方便调用
	/// </summary>
	public class Parameter : Dictionary<string, object> { }
}
