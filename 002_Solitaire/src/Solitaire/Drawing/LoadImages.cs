/*
 * Builds a CardImagesViewbox from card face types, which it gets by calling a public static
 * GetFaces method on the given type through reflection.
 */
namespace Solitaire.Drawing
{
    class LoadImages
    {
        private LoadImages() { }

        internal static CardImagesViewbox Load(System.Type typeWithFaces)
        {
            System.Reflection.MethodInfo mi = typeWithFaces.GetMethod("GetFaces",
                System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static);
            // GetFaces must return a Dictionary<int, Dictionary<int, Type>> for this cast to
            // succeed, and must take no parameters because Invoke passes an empty argument array.
            System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Type>> faces =
                (System.Collections.Generic.Dictionary<int, System.Collections.Generic.Dictionary<int, System.Type>>)
                    mi.Invoke(null, new object[] { });
            return new CardImagesViewbox(faces);
        }
    }
}
