namespace LandaLin
{
    public class FindProduct : BaseTemplate
    {
    }
}
