// Stand-in for the SDKBOX in-app purchase plug-in's product description.
namespace Sdkbox
{
    public class ProductDescription
    {
    }
}
