// Stand-in for the Arabic text plug-in: the scripts only name its namespace.
namespace ArabicSupport
{
	public static class ArabicFixer { }
}
