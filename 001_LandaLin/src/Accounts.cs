namespace LandaLin
{
    public class Accounts : BaseTemplate
    {
    }
}
