-- Database schema of the site (SQL Server, T-SQL), written from the SQL in the code-behind under src/,
-- followed by the seed rows the pages need: panel user, footer, KVKK text, SEO rows, slider slots,
-- provinces and districts, video sizes, panel update notes, corporate rows and the lookup rows whose
-- codes the code names. Dates are kept as text because the code writes and reads them as text.

CREATE TABLE kullanici_tablosu (
    kullanici_id int IDENTITY(1,1) PRIMARY KEY, kullanici_adi nvarchar(255) NULL, kullanici_soyadi nvarchar(255) NULL,
    kullanici_mail nvarchar(255) NULL, kullanici_sifre nvarchar(255) NULL, kullanici_resim nvarchar(255) NULL,
    kullanici_kod nvarchar(50) NULL
);

CREATE TABLE guncelleme_tablosu (
    guncelleme_id int IDENTITY(1,1) PRIMARY KEY, guncelleme_baslik nvarchar(255) NULL, guncelleme_icerik nvarchar(max) NULL,
    guncelleme_tarihi nvarchar(50) NULL
);

CREATE TABLE seo_tablosus (
    seo_id int IDENTITY(1,1) PRIMARY KEY, seo_sayfasi_id int NULL, seo_sayfa_text nvarchar(255) NULL,
    seo_baslik nvarchar(255) NULL, seo_aciklama nvarchar(max) NULL, seo_key nvarchar(max) NULL, seo_durumu int NULL
);

CREATE TABLE footer_table (
    footer_id int IDENTITY(1,1) PRIMARY KEY, footer1_baslik nvarchar(255) NULL, footer1_icerik nvarchar(max) NULL,
    footer2_baslik nvarchar(255) NULL, footer2_icerik nvarchar(max) NULL, footer3_baslik nvarchar(255) NULL,
    footer3_icerik nvarchar(max) NULL, footer4_baslik nvarchar(255) NULL, Facebook nvarchar(255) NULL,
    Instagram nvarchar(255) NULL, Linkedin nvarchar(255) NULL, Twitter nvarchar(255) NULL, Youtube nvarchar(255) NULL
);

CREATE TABLE kvkk_tablosu (
    kvkk_id int IDENTITY(1,1) PRIMARY KEY, kvkk_baslik nvarchar(255) NULL, kvkk_icerik nvarchar(max) NULL
);

CREATE TABLE slider_tablosu (
    slide_id int IDENTITY(1,1) PRIMARY KEY, slide_kodu int NULL, slide_resim nvarchar(255) NULL
);

CREATE TABLE slide_numbers (
    slide_number_id int IDENTITY(1,1) PRIMARY KEY, slide_number int NULL
);

CREATE TABLE hakkimizda_tablosu (
    hakkimizda_id int IDENTITY(1,1) PRIMARY KEY, hakkimizda_adi nvarchar(255) NULL, hakkimizda_icerik nvarchar(max) NULL,
    hakkimizda_resim nvarchar(255) NULL, hakkimizda_durum int NULL
);

CREATE TABLE haier_tablosu (
    haier_id int IDENTITY(1,1) PRIMARY KEY, haier_adi nvarchar(255) NULL, haier_icerik nvarchar(max) NULL,
    haier_resim nvarchar(255) NULL, haier_durum int NULL
);

CREATE TABLE midea_tablosu (
    midea_id int IDENTITY(1,1) PRIMARY KEY, midea_adi nvarchar(255) NULL, midea_icerik nvarchar(max) NULL,
    midea_resim nvarchar(255) NULL, midea_durum int NULL
);

CREATE TABLE video_tablosu (
    video_id int IDENTITY(1,1) PRIMARY KEY, video_baslik nvarchar(255) NULL, video_icerik nvarchar(max) NULL,
    video_resim nvarchar(255) NULL, video_linki nvarchar(max) NULL, video_kategorisi nvarchar(255) NULL,
    video_konusu nvarchar(255) NULL, video_genislik int NULL, video_yukseklik int NULL, video_durumu int NULL,
    video_kodu nvarchar(50) NULL
);

CREATE TABLE video_cozunurlukleri (
    video_cozunurluk_id int IDENTITY(1,1) PRIMARY KEY, video_genislik int NULL, video_yukseklik int NULL
);

CREATE TABLE belge_tablosu (
    belge_id int IDENTITY(1,1) PRIMARY KEY, belge_adi nvarchar(255) NULL, belge_aciklamasi nvarchar(max) NULL,
    belge_verilme_nedeni nvarchar(max) NULL, belge_durumu int NULL, belge_resim nvarchar(255) NULL,
    belge_kodu nvarchar(50) NULL, belge_tarihi nvarchar(50) NULL
);

CREATE TABLE referans_tablosu (
    referans_id int IDENTITY(1,1) PRIMARY KEY, referans_baslik nvarchar(255) NULL, referans_icerik nvarchar(max) NULL,
    referans_durum int NULL, referans_resim nvarchar(255) NULL, referans_konusu nvarchar(255) NULL
);

CREATE TABLE haber_tablosu (
    haber_id int IDENTITY(1,1) PRIMARY KEY, haber_baslik nvarchar(255) NULL, haber_icerik nvarchar(max) NULL,
    haber_ay_sayi nvarchar(50) NULL, haber_ay_yazi nvarchar(50) NULL, haber_konusu nvarchar(255) NULL,
    haber_resim nvarchar(255) NULL, haber_tarih nvarchar(50) NULL, haber_durum int NULL
);

CREATE TABLE menu_tablosu (
    menu_id int IDENTITY(1,1) PRIMARY KEY, menu_adi nvarchar(255) NULL, menu_kodu nvarchar(50) NULL,
    menu_durumu int NULL, menu_linki nvarchar(255) NULL
);

CREATE TABLE destek_tablosu (
    destek_id int IDENTITY(1,1) PRIMARY KEY, destek_adi nvarchar(255) NULL, destek_icerigi nvarchar(max) NULL,
    destek_linki nvarchar(255) NULL, destek_linki_adi nvarchar(255) NULL, destek_linki_kodu nvarchar(50) NULL,
    destek_konusu nvarchar(255) NULL, destek_resmi nvarchar(255) NULL, destek_durumu int NULL,
    destek_tarihi nvarchar(50) NULL, destek_kodu nvarchar(50) NULL, destek_icerik_linki nvarchar(255) NULL
);

CREATE TABLE sss_tablosu (
    sss_id int IDENTITY(1,1) PRIMARY KEY, sss_adi nvarchar(255) NULL, sss_icerik nvarchar(max) NULL,
    sss_durum int NULL, ss_sirasi int NULL
);

CREATE TABLE iletisim_tablosu (
    firma_id int IDENTITY(1,1) PRIMARY KEY, firma_adi nvarchar(255) NULL, firma_adresi nvarchar(max) NULL,
    firma_tel_01 nvarchar(50) NULL, firma_tel_02 nvarchar(50) NULL, firma_tel_03 nvarchar(50) NULL,
    firma_fax nvarchar(50) NULL, firma_google_maps nvarchar(max) NULL, firma_durumu int NULL, firma_resim nvarchar(255) NULL
);

CREATE TABLE iletisim_formu (
    iletisim_formu_id int IDENTITY(1,1) PRIMARY KEY, iletisim_formu_konusu nvarchar(255) NULL,
    iletisim_formu_il nvarchar(255) NULL, iletisim_formu_ilce nvarchar(255) NULL, iletisim_formu_adsoyad nvarchar(255) NULL,
    iletisim_formu_mail nvarchar(255) NULL, iletisim_formu_tel nvarchar(50) NULL, iletisim_formu_mesaj nvarchar(max) NULL,
    iletisim_formu_ulasim nvarchar(255) NULL, iletisim_formu_kodu nvarchar(50) NULL
);

CREATE TABLE mesaj_tablosu (
    mesaj_id int IDENTITY(1,1) PRIMARY KEY, mesaj_kodu nvarchar(50) NULL, mesaj_konu nvarchar(255) NULL,
    mesaj_adi nvarchar(255) NULL, mesaj_soyadi nvarchar(255) NULL, mesaj_mail nvarchar(255) NULL,
    mesaj_tel nvarchar(50) NULL, mesaj_icerik nvarchar(max) NULL, mesaj_ulasim nvarchar(255) NULL
);

CREATE TABLE iller (
    id int PRIMARY KEY, sehir nvarchar(255) NULL
);

CREATE TABLE ilceler (
    id int PRIMARY KEY, ilceadi nvarchar(255) NULL, sehirid int NULL
);

CREATE TABLE sersat_tablosu (
    sersat_id int IDENTITY(1,1) PRIMARY KEY, sersat_kod nvarchar(50) NULL, sersat_adi nvarchar(255) NULL,
    sersat_resim nvarchar(255) NULL, sersat_yetkili_durumu nvarchar(255) NULL, sersat_yetkili_durumu_id nvarchar(50) NULL,
    sersat_tip nvarchar(255) NULL, sersat_tip_kodu nvarchar(50) NULL, sersat_durum int NULL, sersat_telefon nvarchar(50) NULL,
    sersat_adres nvarchar(max) NULL, sersat_il nvarchar(255) NULL, sersat_il_id int NULL, sersat_ilce nvarchar(255) NULL,
    sersat_ilce_id int NULL, sersat_gosterilecek_il nvarchar(255) NULL, sersat_gosterilecek_il_id int NULL,
    sersat_google_maps nvarchar(max) NULL, sersat_marka_adi nvarchar(255) NULL, sersat_marka_kodu nvarchar(50) NULL,
    sersat_siralama int NULL
);

CREATE TABLE sersat_tip_tablosu (
    sersat_tip_id int IDENTITY(1,1) PRIMARY KEY, sersat_tip_adi nvarchar(255) NULL, sersat_tip_kod nvarchar(50) NULL,
    sersat_tip_durum int NULL
);

CREATE TABLE sersat_marka_tablosu (
    sersat_marka_id int IDENTITY(1,1) PRIMARY KEY, sersat_marka_adi nvarchar(255) NULL, sersat_marka_kodu nvarchar(50) NULL,
    sersat_marka_durumu int NULL
);

CREATE TABLE sersat_grup_tablosu (
    sersat_grup_id int IDENTITY(1,1) PRIMARY KEY, sersat_grup_adi nvarchar(255) NULL, sersat_grup_kodu nvarchar(50) NULL,
    sersat_grup_durum int NULL
);

CREATE TABLE vldestek_tablosu (
    vldestek int IDENTITY(1,1) PRIMARY KEY, vldestek_baslik nvarchar(255) NULL, vldestek_aciklama nvarchar(max) NULL,
    vldestek_durumu int NULL, vldestek_tarihi nvarchar(50) NULL
);

CREATE TABLE vltalep_tablosu (
    vltalep_id int IDENTITY(1,1) PRIMARY KEY, vltalep_baslik nvarchar(255) NULL, vltalep_aciklama nvarchar(max) NULL,
    vltalep_durumu int NULL, vltalep_tarihi nvarchar(50) NULL, vltalep_yapildimi int NULL
);

CREATE TABLE urunler_tablosu (
    urun_id int IDENTITY(1,1) PRIMARY KEY, urun_adi nvarchar(255) NULL, urun_resim nvarchar(255) NULL,
    urun_slide_kodu nvarchar(50) NULL, urun_fiyati nvarchar(50) NULL, urun_kisa_aciklamasi nvarchar(max) NULL,
    urun_aciklamasi nvarchar(max) NULL, urun_tablosu nvarchar(max) NULL, urun_pdf nvarchar(255) NULL,
    urun_video nvarchar(max) NULL, urun_marka_adi nvarchar(255) NULL, urun_marka_kodu nvarchar(50) NULL,
    urun_grup_adi nvarchar(255) NULL, urun_grup_kodu nvarchar(50) NULL, urun_tur_adi nvarchar(255) NULL,
    urun_tur_kodu nvarchar(50) NULL, urun_tip_adi nvarchar(255) NULL, urun_tip_kodu nvarchar(50) NULL,
    urun_cins_adi nvarchar(255) NULL, urun_cins_kodu nvarchar(50) NULL, urun_kapasite_adi nvarchar(255) NULL,
    urun_kapasite_kodu nvarchar(50) NULL, urun_aktif int NULL, siralama int NULL
);

CREATE TABLE urun_slide_resim (
    urun_slide_id int IDENTITY(1,1) PRIMARY KEY, urun_slide_resim nvarchar(255) NULL, urun_slide_kodu nvarchar(50) NULL
);

CREATE TABLE marka_tablosu (
    marka_id int IDENTITY(1,1) PRIMARY KEY, urun_marka_adi nvarchar(255) NULL, urun_marka_kodu nvarchar(50) NULL,
    urun_marka_durumu int NULL
);

CREATE TABLE grup_tablosu (
    grup_id int IDENTITY(1,1) PRIMARY KEY, urun_grup_adi nvarchar(255) NULL, urun_grup_kodu nvarchar(50) NULL,
    urun_grup_durumu int NULL
);

CREATE TABLE tur_tablosu (
    tur_id int IDENTITY(1,1) PRIMARY KEY, urun_tur_adi nvarchar(255) NULL, urun_tur_kodu nvarchar(50) NULL,
    urun_tur_durumu int NULL
);

CREATE TABLE tip_tablosu (
    tip_id int IDENTITY(1,1) PRIMARY KEY, urun_tip_adi nvarchar(255) NULL, urun_tip_kodu nvarchar(50) NULL,
    urun_tip_durumu int NULL
);

CREATE TABLE cins_tablosu (
    cins_id int IDENTITY(1,1) PRIMARY KEY, urun_cins_adi nvarchar(255) NULL, urun_cins_kodu nvarchar(50) NULL,
    urun_cins_durumu int NULL
);

CREATE TABLE kapasite_tablosu (
    kapasite_id int IDENTITY(1,1) PRIMARY KEY, urun_kapasite_adi nvarchar(255) NULL, urun_kapasite_kodu nvarchar(50) NULL,
    urun_kapasite_durumu int NULL, urun_kapasite_turu int NULL, vrf_split_kod nvarchar(50) NULL
);

-- The panel user's password (Panel.2026) is stored as salt:hash, PBKDF2-SHA256 with 100000 rounds.
SET IDENTITY_INSERT kullanici_tablosu ON;
INSERT INTO kullanici_tablosu (kullanici_id, kullanici_adi, kullanici_soyadi, kullanici_mail, kullanici_sifre, kullanici_resim, kullanici_kod) VALUES
    (1, N'Site', N'Yöneticisi', N'admin@site.example', N'b3jxBIUGiuzHT+XiYrzjGQ==:r22JPeTdNW5ExI9LnAtAktNETCgdTswfD4DKnUKDnmg=', N'../img/kullanici/yonetici.png', N'100000001');
SET IDENTITY_INSERT kullanici_tablosu OFF;

SET IDENTITY_INSERT guncelleme_tablosu ON;
INSERT INTO guncelleme_tablosu (guncelleme_id, guncelleme_baslik, guncelleme_icerik, guncelleme_tarihi) VALUES
    (1, N'Panel açıldı', N'Yönetim paneli kullanıma açıldı.', N'01.05.2026'),
    (2, N'Ürün bölümü', N'Ürün, marka, grup ve kapasite ekleme sayfaları eklendi.', N'01.12.2026'),
    (3, N'Servis ve satıcılar', N'Servis ve satıcı listesi il ve ilçeye göre süzülebiliyor.', N'01.20.2026');
SET IDENTITY_INSERT guncelleme_tablosu OFF;

SET IDENTITY_INSERT seo_tablosus ON;
INSERT INTO seo_tablosus (seo_id, seo_sayfasi_id, seo_sayfa_text, seo_baslik, seo_aciklama, seo_key, seo_durumu) VALUES
    (1, 1, N'Anasayfa', N'Klima ve İklimlendirme', N'Klima ve iklimlendirme ürünleri, yetkili servis ve satıcılar.', N'klima, iklimlendirme, vrf, split', 1),
    (2, 2, N'Kurumsal', N'Hakkımızda', N'Firmamız, markalarımız, referanslarımız ve belgelerimiz.', N'kurumsal, hakkımızda, referanslar, belgeler', 1),
    (3, 3, N'Ürünlerimiz', N'Klima Ürünleri', N'VRF ve split klima ürünlerimiz.', N'ürünler, vrf, split, klima', 1),
    (4, 4, N'Servis ve Satıcılar', N'Yetkili Servis ve Satıcılar', N'İlinize en yakın yetkili servis ve satıcıyı bulun.', N'yetkili servis, satıcı, bayi', 1),
    (5, 5, N'Haberler', N'Güncel Haberler', N'Firmamızdan güncel haberler ve duyurular.', N'haberler, duyurular', 1),
    (6, 6, N'Destek', N'Destek ve Sıkça Sorulan Sorular', N'Kullanım kılavuzları, eğitim videoları ve sıkça sorulan sorular.', N'destek, sss, kılavuz', 1),
    (7, 7, N'Bize Ulaşın', N'İletişim', N'İletişim bilgilerimiz ve iletişim formu.', N'iletişim, adres, telefon', 1);
SET IDENTITY_INSERT seo_tablosus OFF;

SET IDENTITY_INSERT footer_table ON;
INSERT INTO footer_table (footer_id, footer1_baslik, footer1_icerik, footer2_baslik, footer2_icerik, footer3_baslik, footer3_icerik, footer4_baslik, Facebook, Instagram, Linkedin, Twitter, Youtube) VALUES
    (8, N'Hakkımızda', N'Klima ve iklimlendirme ürünlerinin satışı, kurulumu ve servisi.', N'İletişim', N'Örnek Mahallesi, Örnek Caddesi No 1, Kadıköy, İstanbul. Tel 0216 000 00 00', N'Çalışma Saatleri', N'Hafta içi 09.00 - 18.00, Cumartesi 09.00 - 13.00', N'Bizi Takip Edin', N'https://www.facebook.com/', N'https://www.instagram.com/', N'https://www.linkedin.com/', N'https://twitter.com/', N'https://www.youtube.com/');
SET IDENTITY_INSERT footer_table OFF;

SET IDENTITY_INSERT kvkk_tablosu ON;
INSERT INTO kvkk_tablosu (kvkk_id, kvkk_baslik, kvkk_icerik) VALUES
    (1, N'Kişisel Verilerin Korunması Aydınlatma Metni', N'Bu metin, 6698 sayılı Kişisel Verilerin Korunması Kanunu uyarınca, formlar aracılığıyla paylaştığınız kişisel verilerin hangi amaçla işlendiğini ve haklarınızı açıklar.');
SET IDENTITY_INSERT kvkk_tablosu OFF;

SET IDENTITY_INSERT slider_tablosu ON;
INSERT INTO slider_tablosu (slide_id, slide_kodu, slide_resim) VALUES
    (1, 249303188, N'../img/urunslideresim/slide-1.jpg'),
    (2, 249303188, N'../img/urunslideresim/slide-2.jpg'),
    (3, 249303188, N'../img/urunslideresim/slide-3.jpg'),
    (4, 249303188, N''),
    (5, 249303188, N'');
SET IDENTITY_INSERT slider_tablosu OFF;

SET IDENTITY_INSERT slide_numbers ON;
INSERT INTO slide_numbers (slide_number_id, slide_number) VALUES (1, 1), (2, 2), (3, 3), (4, 4), (5, 5);
SET IDENTITY_INSERT slide_numbers OFF;

SET IDENTITY_INSERT hakkimizda_tablosu ON;
INSERT INTO hakkimizda_tablosu (hakkimizda_id, hakkimizda_adi, hakkimizda_icerik, hakkimizda_resim, hakkimizda_durum) VALUES
    (7, N'Hakkımızda', N'Firmamız klima ve iklimlendirme ürünlerinin satışını, kurulumunu ve servisini yapar.', N'', 1);
SET IDENTITY_INSERT hakkimizda_tablosu OFF;

SET IDENTITY_INSERT haier_tablosu ON;
INSERT INTO haier_tablosu (haier_id, haier_adi, haier_icerik, haier_resim, haier_durum) VALUES
    (7, N'Haier', N'Haier markalı klima ürünleri ve yetkili servis hizmetleri.', N'', 1);
SET IDENTITY_INSERT haier_tablosu OFF;

SET IDENTITY_INSERT midea_tablosu ON;
INSERT INTO midea_tablosu (midea_id, midea_adi, midea_icerik, midea_resim, midea_durum) VALUES
    (7, N'Midea', N'Midea markalı klima ürünleri ve yetkili servis hizmetleri.', N'', 1);
SET IDENTITY_INSERT midea_tablosu OFF;

SET IDENTITY_INSERT video_cozunurlukleri ON;
INSERT INTO video_cozunurlukleri (video_cozunurluk_id, video_genislik, video_yukseklik) VALUES
    (1, 560, 315), (2, 640, 360), (3, 854, 480), (4, 1280, 720);
SET IDENTITY_INSERT video_cozunurlukleri OFF;

SET IDENTITY_INSERT menu_tablosu ON;
INSERT INTO menu_tablosu (menu_id, menu_adi, menu_kodu, menu_durumu, menu_linki) VALUES
    (1, N'Kullanım Kılavuzları', N'682128205', 1, N'kullanim-kilavuzlari'),
    (2, N'Eğitim Videoları', N'100000011', 1, N'egitim-videolari');
SET IDENTITY_INSERT menu_tablosu OFF;

SET IDENTITY_INSERT sss_tablosu ON;
INSERT INTO sss_tablosu (sss_id, sss_adi, sss_icerik, sss_durum, ss_sirasi) VALUES
    (1, N'Klimamın bakımı ne sıklıkla yapılmalı?', N'Yılda en az bir kez, tercihen sezon başında bakım yapılması önerilir.', 1, 1),
    (2, N'Yetkili servise nasıl ulaşırım?', N'Servis ve Satıcılar sayfasından ilinizi seçerek size en yakın yetkili servisi bulabilirsiniz.', 1, 2);
SET IDENTITY_INSERT sss_tablosu OFF;

INSERT INTO iller (id, sehir) VALUES
    (1, N'Adana'), (6, N'Ankara'), (7, N'Antalya'), (34, N'İstanbul'), (35, N'İzmir');

INSERT INTO ilceler (id, ilceadi, sehirid) VALUES
    (1, N'Seyhan', 1), (2, N'Çukurova', 1), (3, N'Yüreğir', 1), (4, N'Ceyhan', 1),
    (5, N'Çankaya', 6), (6, N'Keçiören', 6), (7, N'Yenimahalle', 6), (8, N'Mamak', 6),
    (9, N'Muratpaşa', 7), (10, N'Konyaaltı', 7), (11, N'Kepez', 7), (12, N'Alanya', 7),
    (13, N'Kadıköy', 34), (14, N'Beşiktaş', 34), (15, N'Üsküdar', 34), (16, N'Şişli', 34),
    (17, N'Konak', 35), (18, N'Karşıyaka', 35), (19, N'Bornova', 35), (20, N'Buca', 35);

SET IDENTITY_INSERT sersat_tip_tablosu ON;
INSERT INTO sersat_tip_tablosu (sersat_tip_id, sersat_tip_adi, sersat_tip_kod, sersat_tip_durum) VALUES
    (1, N'Teknik Servis', N'100000021', 1),
    (2, N'Satıcı', N'435032544', 1);
SET IDENTITY_INSERT sersat_tip_tablosu OFF;

SET IDENTITY_INSERT sersat_grup_tablosu ON;
INSERT INTO sersat_grup_tablosu (sersat_grup_id, sersat_grup_adi, sersat_grup_kodu, sersat_grup_durum) VALUES
    (1, N'Yetkili', N'100000031', 1),
    (2, N'Bayi', N'100000032', 1);
SET IDENTITY_INSERT sersat_grup_tablosu OFF;

SET IDENTITY_INSERT sersat_marka_tablosu ON;
INSERT INTO sersat_marka_tablosu (sersat_marka_id, sersat_marka_adi, sersat_marka_kodu, sersat_marka_durumu) VALUES
    (1, N'Haier', N'100000041', 1),
    (2, N'Midea', N'100000042', 1);
SET IDENTITY_INSERT sersat_marka_tablosu OFF;

SET IDENTITY_INSERT marka_tablosu ON;
INSERT INTO marka_tablosu (marka_id, urun_marka_adi, urun_marka_kodu, urun_marka_durumu) VALUES
    (1, N'Haier', N'100000051', 1),
    (2, N'Midea', N'100000052', 1);
SET IDENTITY_INSERT marka_tablosu OFF;

SET IDENTITY_INSERT grup_tablosu ON;
INSERT INTO grup_tablosu (grup_id, urun_grup_adi, urun_grup_kodu, urun_grup_durumu) VALUES
    (1, N'VRF', N'197514574', 1),
    (2, N'Split', N'100000062', 1);
SET IDENTITY_INSERT grup_tablosu OFF;

SET IDENTITY_INSERT tur_tablosu ON;
INSERT INTO tur_tablosu (tur_id, urun_tur_adi, urun_tur_kodu, urun_tur_durumu) VALUES
    (1, N'Duvar Tipi', N'100000071', 1),
    (2, N'VRF İç Ünite', N'849418013', 1),
    (3, N'VRF Dış Ünite', N'777474901', 1),
    (4, N'Kaset Tipi', N'782612241', 1),
    (5, N'Kanal Tipi', N'425341396', 1);
SET IDENTITY_INSERT tur_tablosu OFF;

SET IDENTITY_INSERT tip_tablosu ON;
INSERT INTO tip_tablosu (tip_id, urun_tip_adi, urun_tip_kodu, urun_tip_durumu) VALUES
    (1, N'Inverter', N'100000081', 1);
SET IDENTITY_INSERT tip_tablosu OFF;

SET IDENTITY_INSERT cins_tablosu ON;
INSERT INTO cins_tablosu (cins_id, urun_cins_adi, urun_cins_kodu, urun_cins_durumu) VALUES
    (1, N'Isıtma ve Soğutma', N'100000091', 1);
SET IDENTITY_INSERT cins_tablosu OFF;

SET IDENTITY_INSERT kapasite_tablosu ON;
INSERT INTO kapasite_tablosu (kapasite_id, urun_kapasite_adi, urun_kapasite_kodu, urun_kapasite_durumu, urun_kapasite_turu, vrf_split_kod) VALUES
    (1, N'8 HP', N'100000101', 1, 1, N'197514574'),
    (2, N'12000 BTU', N'100000102', 1, 2, N'100000062');
SET IDENTITY_INSERT kapasite_tablosu OFF;
