namespace Lanrera.Dict
{
    public static class Callbacks
    {
    }
}
