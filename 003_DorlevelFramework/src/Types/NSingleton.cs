namespace Dorlevel.Framework.Types
{
    public abstract class NSingleton<instanceType> where instanceType : new()
    {
        private static readonly instanceType fInstance;

        static NSingleton()
        {
            fInstance =
                    default(instanceType) != null
                    ? default(instanceType)
                    : new instanceType();
        }

        public static instanceType Instance()
        {
            return fInstance;
        }
    }
}
