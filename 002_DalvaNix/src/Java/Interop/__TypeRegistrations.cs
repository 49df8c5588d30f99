/*
 * Lets the Java interop type manager map Java class names in one package to managed types.
 * RegisterPackages hands over the package name together with a lookup callback, and that callback
 * resolves names from a table it builds on first use.
 */
namespace Java.Interop {
	
	internal class __TypeRegistrations {
		
		
		static string[] package_com_dalvanix_swipelistview_mappings;
		public static void RegisterPackages () {
			string[] packages = new string[] {
				"com/dalvanix/swipelistview",
			};
			// The converter array holds one lookup per package entry, in the same order.
			TypeManager.RegisterPackages (
					packages,
					new System.Converter<string, System.Type>[] {
				new System.Converter<string, System.Type> (lookup_com_dalvanix_swipelistview_package),
					});
		}

		private static System.Type Lookup(string[] mappings, string javaType)
		{
			// Each table entry is a Java name and a managed type name joined by a colon. An
			// unmatched name gives null, which is returned without calling Type.GetType.
			var type = TypeManager.LookupTypeMapping(mappings, javaType);
			if (type == null)
				return null;
			return System.Type.GetType(type);
		}

		static System.Type lookup_com_dalvanix_swipelistview_package (string klass)
		{
			// The table is built on the first lookup and reused afterwards.
			if (package_com_dalvanix_swipelistview_mappings == null) {
				package_com_dalvanix_swipelistview_mappings = new string[] { "com/dalvanix/swipelistview/BaseSwipeListViewListener:DalvaNix.SwipeListView.BaseSwipeListViewListener", "com/dalvanix/swipelistview/BuildConfig:DalvaNix.SwipeListView.BuildConfig", "com/dalvanix/swipelistview/SwipeListView:DalvaNix.SwipeListView.SwipeListView", "com/dalvanix/swipelistview/SwipeListViewTouchListener:DalvaNix.SwipeListView.SwipeListViewTouchListener", "com/dalvanix/swipelistview/SwipeListViewTouchListener$PendingDismissData:DalvaNix.SwipeListView.SwipeListViewTouchListener/PendingDismissData" };
			}
			return Lookup (package_com_dalvanix_swipelistview_mappings, klass);
		}
	}
}
