/* Stand-in for Windows' wininet.dll (WinINet), which Mono does not have.
   Only InternetSetCookie, the one call msgSystem makes: it stores the cookie as a line
   "url name=value" in the file named by WININET_COOKIE_FILE, else wininet-cookies.txt in the
   temp folder. Built by src/msgSystem.csproj into libwininet.so beside msgSystem.exe. */
#include <stdio.h>
#include <stdlib.h>

int InternetSetCookie(const char *url, const char *name, const char *data)
{
    char path[4096];
    const char *file = getenv("WININET_COOKIE_FILE");
    FILE *f;
    if (url == NULL || *url == '\0' || name == NULL || *name == '\0')
        return 0;
    if (file == NULL || *file == '\0')
    {
        const char *tmp = getenv("TMPDIR");
        snprintf(path, sizeof path, "%s/wininet-cookies.txt", tmp && *tmp ? tmp : "/tmp");
        file = path;
    }
    f = fopen(file, "a");
    if (f == NULL)
        return 0;
    fprintf(f, "%s %s=%s\n", url, name, data ? data : "");
    fclose(f);
    return 1;
}
