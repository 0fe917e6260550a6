/*
 * Every constructor and the assignment method are private, so no code outside the class can create
 * or copy instances.
 */
namespace EditorInterop
{
    public class ManagedImageUtil
    {
        private ManagedImageUtil(ManagedImageUtil other)
        {
        }

        private ManagedImageUtil()
        {
        }

        private void op_Assign(ManagedImageUtil other)
        {
        }
    }
}
