/*
 * An empty base type that subclasses extend to carry constructor data into Init.
 */
namespace com.dravavan.controls
{
    public class CenterRelativeLayoutParams
    {}
}
