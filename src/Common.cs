/*
 * Declares an empty class that adds nothing to what it inherits from BaseClass.
 */
namespace UrlMgr
{
    public class Common : BaseClass
    {

    }
}
