// Stands in for Bass.Net's BassMix add-on (namespace Un4seen.Bass.AddOn.Mix): there is no native
// mixer library to load, so loading always succeeds.
namespace Un4seen.Bass.AddOn.Mix
{
    public sealed class BassMix
    {
        public static bool LoadMe(string path)
        {
            return true;
        }
    }
}
