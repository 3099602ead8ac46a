/*
 * Stand-in for the native device and driver installer CxUIULib32.dll, which is not rebuilt here.
 * It exports only what CxUIULibrary.CxUIULib calls. Its one device is always present, and its
 * installed state is a marker file in the install folder: install writes it, uninstall removes it.
 */
#include <stdio.h>
#include <string.h>
#include <unistd.h>

#define RETURN_CODE_SUCCESS 1
#define RETURN_CODE_SUCCESS_ALREADY_INSTALLED 2
#define RETURN_CODE_ERROR 3
#define RETURN_CODE_ERROR_PREINSTALL 6

static const char SupportedSSIDs[] = "STANDIN-0001";

static void MarkerPath(const char *installedPath, char *path, size_t size)
{
    snprintf(path, size, "%s/CxUIULib32.installed", installedPath);
}

static int IsInstalled(const char *installedPath)
{
    char path[4096];
    MarkerPath(installedPath, path, sizeof path);
    return access(path, F_OK) == 0;
}

unsigned int CxPreInstall(const char *installedPath)
{
    return access(installedPath, W_OK) == 0 ? RETURN_CODE_SUCCESS : RETURN_CODE_ERROR_PREINSTALL;
}

unsigned int CxInstall(const char *installedPath)
{
    char path[4096];
    FILE *marker;
    if (IsInstalled(installedPath))
    {
        return RETURN_CODE_SUCCESS_ALREADY_INSTALLED;
    }
    MarkerPath(installedPath, path, sizeof path);
    marker = fopen(path, "w");
    if (marker == NULL)
    {
        return RETURN_CODE_ERROR;
    }
    fclose(marker);
    return RETURN_CODE_SUCCESS;
}

unsigned int CxUninstall(const char *installedPath)
{
    char path[4096];
    MarkerPath(installedPath, path, sizeof path);
    unlink(path);
    return IsInstalled(installedPath) ? RETURN_CODE_ERROR : RETURN_CODE_SUCCESS;
}

unsigned int GetSupportedSSIDs(const char *installedPath, unsigned char *supportedSSIDs, int *bufSize)
{
    (void)installedPath;
    memcpy(supportedSSIDs, SupportedSSIDs, sizeof SupportedSSIDs - 1);
    *bufSize = (int)(sizeof SupportedSSIDs - 1);
    return RETURN_CODE_SUCCESS;
}

unsigned int VerifyDevicePresent(const char *installedPath)
{
    (void)installedPath;
    return RETURN_CODE_SUCCESS;
}

unsigned int VerifyInstalledRegFlagExist(const char *installedPath)
{
    return IsInstalled(installedPath) ? RETURN_CODE_SUCCESS : RETURN_CODE_ERROR;
}

unsigned int CxStartApps(const char *installedPath, unsigned int startAppFlags)
{
    (void)startAppFlags;
    return IsInstalled(installedPath) ? RETURN_CODE_SUCCESS : RETURN_CODE_ERROR;
}
