/* Stand-in of Windows Installer's msi.dll (MsiEnumRelatedProductsA, MsiGetProductInfoA) for running
 * MachiCharSetup.exe on Linux; stubs/build.sh builds it as out/libmsi.so, which the build copies beside
 * the exe. It answers from the products file named by $MSI_PRODUCTS, one product a line:
 * <upgrade code> <product code> <version> */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

/* Finds the index-th product whose upgrade code (col 0) or product code (col 1) is key. */
static int find(const char *key, int col, unsigned index, char *product, char *version)
{
    char line[256], code[2][64], ver[64];
    const char *name = getenv("MSI_PRODUCTS");
    FILE *in = name ? fopen(name, "r") : NULL;
    int found = 0;
    while (in && !found && fgets(line, sizeof line, in))
        found = sscanf(line, "%63s %63s %63s", code[0], code[1], ver) == 3
            && strcmp(code[col], key) == 0 && index-- == 0;
    if (in) fclose(in);
    if (found) strcpy(product, code[1]), strcpy(version, ver);
    return found;
}

unsigned MsiEnumRelatedProductsA(const char *upgradeCode, unsigned reserved, unsigned index, char *productBuf)
{
    char version[64];
    return find(upgradeCode, 0, index, productBuf, version) ? 0 : 259; /* ERROR_NO_MORE_ITEMS */
}

unsigned MsiGetProductInfoA(const char *product, const char *property, char *valueBuf, unsigned *valueLen)
{
    char code[64];
    if (!find(product, 1, 0, code, valueBuf)) return 1605; /* ERROR_UNKNOWN_PRODUCT */
    *valueLen = strlen(valueBuf);
    return 0;
}
