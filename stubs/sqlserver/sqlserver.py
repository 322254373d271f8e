#!/usr/bin/env python3
"""Stand-in for SQL Server: a small TDS 7.4 server that hands every statement on to SQLite.

It answers what Mono's System.Data.SqlClient sends for kafeHesap's calls: PRELOGIN (no
encryption), LOGIN7 (any login is accepted: it is no sign-in service), SQL batches and
sp_executesql RPCs. Results are typed as src/kafeHesap.sql declares their columns; datetimes
are kept as 'YYYY-MM-DD HH:MM:SS' text. A new database file gets that schema first.

    python3 stubs/sqlserver/sqlserver.py DATABASE_FILE [PORT]
"""
import datetime
import os
import socketserver
import sqlite3
import struct
import sys
import threading

SEMA = os.path.join(os.path.dirname(os.path.abspath(__file__)), '..', '..', 'src', 'kafeHesap.sql')
# Turkish_CI_AS: LCID 0x041F, so the client uses code page 1254 for varchar values.
COLLATION = struct.pack('<IB', 0x0041F | 0x00D00000, 0)
KOD_SAYFASI = 'cp1254'
PAKET = 4096
GUN0 = datetime.datetime(1900, 1, 1)
TIP_BILGISI = {
    'int': b'\x26\x04',
    'float': b'\x6d\x08',
    'bit': b'\x68\x01',
    'datetime': b'\x6f\x08',
    'nvarchar': b'\xe7' + struct.pack('<H', 8000) + COLLATION,
}


def b_varchar(metin):
    return bytes([len(metin)]) + metin.encode('utf-16-le')


def us_varchar(metin):
    return struct.pack('<H', len(metin)) + metin.encode('utf-16-le')


def jeton(kod, govde):
    return bytes([kod]) + struct.pack('<H', len(govde)) + govde


def done(kod, durum, sayi=0):
    return struct.pack('<BHHQ', kod, durum, 0, sayi)


def hata(mesaj):
    return jeton(0xAA, struct.pack('<iBB', 50000, 1, 16) + us_varchar(mesaj[:4000]) + b_varchar('kafeHesap') + b_varchar('') + struct.pack('<i', 1))


def prelogin_cevabi():
    # VERSION, ENCRYPTION = not supported, INSTOPT = ok, MARS = off
    secenekler = [(0, struct.pack('>BBHH', 11, 0, 0, 0)), (1, b'\x02'), (2, b'\x00'), (4, b'\x00')]
    ust, govde = b'', b''
    for kod, deger in secenekler:
        ust += struct.pack('>BHH', kod, 5 * len(secenekler) + 1 + len(govde), len(deger))
        govde += deger
    return ust + b'\xff' + govde


def login_cevabi():
    return (jeton(0xE3, b'\x01' + b_varchar('kafeHesap') + b_varchar('master'))
            + jeton(0xE3, b'\x07' + bytes([len(COLLATION)]) + COLLATION + b'\x00')
            + jeton(0xE3, b'\x04' + b_varchar(str(PAKET)) + b_varchar(str(PAKET)))
            + jeton(0xAD, b'\x01' + b'\x74\x00\x00\x04' + b_varchar('kafeHesap') + bytes([11, 0, 0, 0]))
            + done(0xFD, 0))


def plp_oku(veri, p):
    toplam = struct.unpack_from('<Q', veri, p)[0]
    p += 8
    if toplam == 0xFFFFFFFFFFFFFFFF:
        return None, p
    ham = b''
    while True:
        boy = struct.unpack_from('<I', veri, p)[0]
        p += 4
        if boy == 0:
            return ham, p
        ham += veri[p:p + boy]
        p += boy


def deger_oku(veri, p):
    """Reads one RPC parameter value (TYPE_INFO, then the value) at p."""
    tip = veri[p]
    p += 1
    if tip in (0x26, 0x6D, 0x68, 0x6F):
        boy = veri[p + 1]
        ham = veri[p + 2:p + 2 + boy]
        p += 2 + boy
        if boy == 0:
            return None, p
        if tip == 0x26:
            return int.from_bytes(ham, 'little', signed=True), p
        if tip == 0x6D:
            return struct.unpack('<f' if boy == 4 else '<d', ham)[0], p
        if tip == 0x68:
            return ham[0], p
        if boy == 4:
            gun, dakika = struct.unpack('<HH', ham)
            zaman = GUN0 + datetime.timedelta(days=gun, minutes=dakika)
        else:
            gun, tik = struct.unpack('<iI', ham)
            zaman = GUN0 + datetime.timedelta(days=gun, seconds=round(tik / 300))
        return zaman.strftime('%Y-%m-%d %H:%M:%S'), p
    if tip in (0xE7, 0xA7, 0xEF, 0xAF):
        azami = struct.unpack_from('<H', veri, p)[0]
        p += 7
        if azami == 0xFFFF:
            ham, p = plp_oku(veri, p)
        else:
            boy = struct.unpack_from('<H', veri, p)[0]
            p += 2
            ham = None if boy == 0xFFFF else veri[p:p + boy]
            p += 0 if ham is None else boy
        if ham is None:
            return None, p
        return ham.decode('utf-16-le' if tip in (0xE7, 0xEF) else KOD_SAYFASI), p
    raise ValueError('desteklenmeyen parametre tipi 0x%02x' % tip)


class Veritabani:
    def __init__(self, dosya):
        yeni = not os.path.exists(dosya)
        self.kilit = threading.Lock()
        self.db = sqlite3.connect(dosya, check_same_thread=False, isolation_level=None)
        if yeni:
            with open(SEMA, encoding='utf-8') as f:
                self.db.executescript(f.read())
        self.sutunTipleri = {}
        for (tablo,) in self.db.execute("SELECT name FROM sqlite_master WHERE type = 'table'").fetchall():
            for sutun in self.db.execute('PRAGMA table_info("%s")' % tablo).fetchall():
                self.sutunTipleri[sutun[1].lower()] = self.tip(sutun[2].lower())

    @staticmethod
    def tip(bildirilen):
        for onek, tip in (('int', 'int'), ('float', 'float'), ('real', 'float'), ('bit', 'bit'), ('datetime', 'datetime')):
            if bildirilen.startswith(onek):
                return tip
        return 'nvarchar'

    def calistir(self, sorgu, degerler):
        """Runs one statement; returns the result's tokens, DONE's status and count."""
        with self.kilit:
            imlec = self.db.execute(sorgu, degerler)
            if not imlec.description:
                return b'', 0x10 if imlec.rowcount >= 0 else 0, max(imlec.rowcount, 0)
            satirlar = imlec.fetchall()
        adlar = [d[0] for d in imlec.description]
        tipler = []
        for i, ad in enumerate(adlar):
            tip = self.sutunTipleri.get(ad.lower())
            if tip is None:
                ornek = next((s[i] for s in satirlar if s[i] is not None), None)
                tip = 'int' if isinstance(ornek, int) else 'float' if isinstance(ornek, float) else 'nvarchar'
            tipler.append(tip)
        cikti = bytearray(b'\x81' + struct.pack('<H', len(adlar)))
        for ad, tip in zip(adlar, tipler):
            cikti += struct.pack('<IH', 0, 1) + TIP_BILGISI[tip] + b_varchar(ad)
        for satir in satirlar:
            cikti += b'\xd1'
            for deger, tip in zip(satir, tipler):
                cikti += self.deger_yaz(deger, tip)
        return bytes(cikti), 0x10, len(satirlar)

    @staticmethod
    def deger_yaz(deger, tip):
        if tip == 'nvarchar':
            if deger is None:
                return b'\xff\xff'
            ham = str(deger).encode('utf-16-le')
            return struct.pack('<H', len(ham)) + ham
        if deger is None:
            return b'\x00'
        if tip == 'int':
            return b'\x04' + struct.pack('<i', int(deger))
        if tip == 'float':
            return b'\x08' + struct.pack('<d', float(deger))
        if tip == 'bit':
            return b'\x01' + bytes([1 if deger else 0])
        fark = datetime.datetime.fromisoformat(str(deger)) - GUN0
        return b'\x08' + struct.pack('<iI', fark.days, round((fark.seconds + fark.microseconds / 1e6) * 300))


class Baglanti(socketserver.BaseRequestHandler):
    def tam_oku(self, boy):
        veri = b''
        while len(veri) < boy:
            parca = self.request.recv(boy - len(veri))
            if not parca:
                raise ConnectionError
            veri += parca
        return veri

    def mesaj_oku(self):
        veri = b''
        while True:
            tip, durum, boy = struct.unpack('>BBH', self.tam_oku(8)[:4])
            veri += self.tam_oku(boy - 8)
            if durum & 1:
                return tip, veri

    def gonder(self, veri):
        parcalar = [veri[i:i + PAKET - 8] for i in range(0, len(veri), PAKET - 8)] or [b'']
        for i, parca in enumerate(parcalar):
            son = i == len(parcalar) - 1
            self.request.sendall(struct.pack('>BBHHBB', 4, 1 if son else 0, len(parca) + 8, 0, (i + 1) % 256, 0) + parca)

    def handle(self):
        try:
            while True:
                tip, veri = self.mesaj_oku()
                if tip == 0x12:
                    self.gonder(prelogin_cevabi())
                elif tip == 0x10:
                    self.gonder(login_cevabi())
                elif tip == 0x01:
                    self.gonder(self.toplu(veri))
                elif tip == 0x03:
                    self.gonder(self.rpc(veri))
                elif tip == 0x06:
                    self.gonder(done(0xFD, 0x20))
                else:
                    self.gonder(hata('desteklenmeyen istek 0x%02x' % tip) + done(0xFD, 0x02))
        except (ConnectionError, struct.error):
            pass

    def toplu(self, veri):
        sorgu = veri[struct.unpack_from('<I', veri)[0]:].decode('utf-16-le')
        try:
            sonuc, durum, sayi = self.server.veritabani.calistir(sorgu, {})
        except Exception as ex:
            return hata(str(ex)) + done(0xFD, 0x02)
        return sonuc + done(0xFD, durum, sayi)

    def rpc(self, veri):
        try:
            p = struct.unpack_from('<I', veri)[0]
            ad_boyu = struct.unpack_from('<H', veri, p)[0]
            p += 2
            if ad_boyu == 0xFFFF:
                yordam = struct.unpack_from('<H', veri, p)[0]
                p += 2
            else:
                yordam = veri[p:p + 2 * ad_boyu].decode('utf-16-le').lower()
                p += 2 * ad_boyu
            if yordam not in (10, 'sp_executesql'):
                raise ValueError('desteklenmeyen yordam %s' % yordam)
            p += 2
            parametreler = []
            while p < len(veri):
                boy = veri[p]
                ad = veri[p + 1:p + 1 + 2 * boy].decode('utf-16-le')
                deger, p = deger_oku(veri, p + 2 + 2 * boy)
                parametreler.append((ad, deger))
            sorgu = parametreler[0][1]
            degerler = {ad.lstrip('@'): deger for ad, deger in parametreler[2:]}
            sonuc, durum, sayi = self.server.veritabani.calistir(sorgu, degerler)
        except Exception as ex:
            return hata(str(ex)) + done(0xFE, 0x02)
        return sonuc + done(0xFF, durum | 0x01, sayi) + b'\x79' + struct.pack('<i', 0) + done(0xFE, 0)


class Sunucu(socketserver.ThreadingTCPServer):
    allow_reuse_address = True
    daemon_threads = True


def main():
    dosya = sys.argv[1]
    port = int(sys.argv[2]) if len(sys.argv) > 2 else 1433
    sunucu = Sunucu(('127.0.0.1', port), Baglanti)
    sunucu.veritabani = Veritabani(dosya)
    print('sqlserver stand-in: 127.0.0.1,%d %s' % (port, dosya), flush=True)
    sunucu.serve_forever()


if __name__ == '__main__':
    main()
