/*
 * Stand-in for the two kernel32 profile functions that kafeHesap calls through
 * [DllImport("kernel32")], which Linux lacks. Built into libkernel32.so beside
 * kafeHesap.exe. It reads and writes plain ini files: [section] and key=value lines,
 * at Windows paths, whose backslashes it takes as separators.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

#define SATIR 4096

static void kirp(char *s)
{
	size_t n = strlen(s);
	while (n > 0 && (s[n - 1] == '\n' || s[n - 1] == '\r' || s[n - 1] == ' ' || s[n - 1] == '\t'))
		s[--n] = '\0';
}

static FILE *dosyaAc(const char *dosya, const char *kip)
{
	char yol[SATIR];
	char *c;
	strncpy(yol, dosya, sizeof yol - 1);
	yol[sizeof yol - 1] = '\0';
	for (c = yol; *c; c++)
		if (*c == '\\')
			*c = '/';
	return fopen(yol, kip);
}

/* A section line "[name]": copies the name into ad and returns 1. */
static int bolumSatiri(const char *satir, char *ad)
{
	const char *son;
	while (*satir == ' ' || *satir == '\t')
		satir++;
	if (*satir != '[' || (son = strchr(satir, ']')) == NULL)
		return 0;
	memcpy(ad, satir + 1, son - satir - 1);
	ad[son - satir - 1] = '\0';
	return 1;
}

/* A line "key=value" whose key is anahtar: returns the value, else NULL. */
static const char *anahtarDegeri(const char *satir, const char *anahtar)
{
	const char *esit = strchr(satir, '=');
	size_t n;
	while (*satir == ' ' || *satir == '\t')
		satir++;
	if (esit == NULL)
		return NULL;
	n = esit - satir;
	while (n > 0 && (satir[n - 1] == ' ' || satir[n - 1] == '\t'))
		n--;
	if (n != strlen(anahtar) || strncasecmp(satir, anahtar, n) != 0)
		return NULL;
	return esit + 1;
}

int GetPrivateProfileString(const char *bolum, const char *anahtar, const char *varsayilan, char *donus, int boyut, const char *dosya)
{
	char satir[SATIR], ad[SATIR];
	const char *deger = varsayilan ? varsayilan : "";
	char bulunan[SATIR];
	int icinde = 0;
	FILE *f = dosyaAc(dosya, "r");
	if (f != NULL)
	{
		while (fgets(satir, sizeof satir, f) != NULL)
		{
			const char *d;
			kirp(satir);
			if (bolumSatiri(satir, ad))
				icinde = strcasecmp(ad, bolum) == 0;
			else if (icinde && (d = anahtarDegeri(satir, anahtar)) != NULL)
			{
				strcpy(bulunan, d);
				deger = bulunan;
				break;
			}
		}
		fclose(f);
	}
	if (boyut <= 0)
		return 0;
	strncpy(donus, deger, boyut - 1);
	donus[boyut - 1] = '\0';
	return (int)strlen(donus);
}

long WritePrivateProfileString(const char *bolum, const char *anahtar, const char *deger, const char *dosya)
{
	char satir[SATIR], ad[SATIR];
	char *yeni;
	size_t eskiBoy = 0, yeniBoy = 0;
	int icinde = 0, yazildi = 0, bolumVar = 0;
	FILE *f = dosyaAc(dosya, "r");
	if (f != NULL)
	{
		fseek(f, 0, SEEK_END);
		eskiBoy = ftell(f);
		fclose(f);
	}
	yeni = malloc(2 * eskiBoy + strlen(bolum) + strlen(anahtar) + strlen(deger) + 16);
	if (yeni == NULL)
		return 0;
	f = dosyaAc(dosya, "r");
	if (f != NULL)
	{
		while (fgets(satir, sizeof satir, f) != NULL)
		{
			kirp(satir);
			if (bolumSatiri(satir, ad))
			{
				if (icinde && !yazildi)
				{
					yeniBoy += sprintf(yeni + yeniBoy, "%s=%s\n", anahtar, deger);
					yazildi = 1;
				}
				icinde = strcasecmp(ad, bolum) == 0;
				bolumVar |= icinde;
			}
			else if (icinde && anahtarDegeri(satir, anahtar) != NULL)
			{
				if (!yazildi)
					yeniBoy += sprintf(yeni + yeniBoy, "%s=%s\n", anahtar, deger);
				yazildi = 1;
				continue;
			}
			yeniBoy += sprintf(yeni + yeniBoy, "%s\n", satir);
		}
		fclose(f);
	}
	if (!bolumVar)
		yeniBoy += sprintf(yeni + yeniBoy, "[%s]\n", bolum);
	if (!yazildi)
		yeniBoy += sprintf(yeni + yeniBoy, "%s=%s\n", anahtar, deger);
	f = dosyaAc(dosya, "w");
	if (f == NULL)
	{
		free(yeni);
		return 0;
	}
	fwrite(yeni, 1, yeniBoy, f);
	fclose(f);
	free(yeni);
	return 1;
}
