/*
 * Holds one instance per closed generic type, created in the static constructor before first use;
 * a constructor failure becomes TypeInitializationException.
 */
namespace Dorlevel.Framework.Types
{
    public abstract class NSingleton<instanceType> where instanceType : new()
    {
        private static readonly instanceType fInstance;

        static NSingleton()
        {
            fInstance = new instanceType();
        }

        public static instanceType Instance()
        {
            return fInstance;
        }
    }
}
