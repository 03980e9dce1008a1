// Stand-in for Boo's runtime (Boo.Lang), which NuGet does not serve: string concatenation, as the
// scripts use it.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices
	{
		public static string op_Addition(string lhs, object rhs) => lhs + rhs;
	}
}
