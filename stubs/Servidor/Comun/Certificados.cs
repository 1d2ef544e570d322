// Stand-in (suplente) for another organisation's servers: checks certificates against the test CA of the
// software card (${TARJETA_DIR:-/tmp/tarjeta-evvelin}/ca.pem) and verifies signatures made with the card.
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace Suplente.Comun;

/// <summary>Codes as the agent's ConsultasGaudi.RespuestaConsultasGaudi.CodigoDeError reads them.</summary>
public enum CodigoDeValidacion
{
    SinErrores = 0,
    ProblemasAlValidar = 1,
    CertificadoNoValido = 2,
    CertificadoNoVigente = 3,
    CertificadoRevocado = 4
}

public static class Certificados
{
    static X509Certificate2 laCa;
    static DateTime laFechaDelArchivo;
    static readonly HashSet<string> losRevocados = new(StringComparer.OrdinalIgnoreCase);

    public static string RutaDeLaCa =>
        Path.Combine(Environment.GetEnvironmentVariable("TARJETA_DIR") is { Length: > 0 } d ? d : "/tmp/tarjeta-evvelin", "ca.pem");

    /// <summary>The CA certificate, read again whenever the card script rewrites ca.pem.</summary>
    public static X509Certificate2 Ca
    {
        get
        {
            lock (losRevocados)
            {
                if (!File.Exists(RutaDeLaCa)) return null;
                var fecha = File.GetLastWriteTimeUtc(RutaDeLaCa);
                if (laCa == null || fecha != laFechaDelArchivo)
                {
                    laCa = X509Certificate2.CreateFromPem(File.ReadAllText(RutaDeLaCa));
                    laFechaDelArchivo = fecha;
                }
                return laCa;
            }
        }
    }

    public static X509Certificate2 Lea(string enBase64)
    {
        if (string.IsNullOrEmpty(enBase64)) return null;
        try { return X509CertificateLoader.LoadCertificate(Convert.FromBase64String(enBase64)); }
        catch { return null; }
    }

    public static bool FueEmitidoPorLaCa(X509Certificate2 elCertificado)
    {
        var laAutoridad = Ca;
        if (elCertificado == null || laAutoridad == null) return false;
        using var laCadena = new X509Chain();
        laCadena.ChainPolicy.TrustMode = X509ChainTrustMode.CustomRootTrust;
        laCadena.ChainPolicy.CustomTrustStore.Add(laAutoridad);
        laCadena.ChainPolicy.RevocationMode = X509RevocationMode.NoCheck;
        laCadena.ChainPolicy.VerificationFlags = X509VerificationFlags.IgnoreNotTimeValid
            | X509VerificationFlags.IgnoreCtlNotTimeValid | X509VerificationFlags.IgnoreWrongUsage;
        return laCadena.Build(elCertificado)
            && laCadena.ChainElements[^1].Certificate.Thumbprint == laAutoridad.Thumbprint;
    }

    public static void Revoque(string elNumeroDeSerie) { lock (losRevocados) losRevocados.Add(elNumeroDeSerie); }
    public static bool EstaRevocado(X509Certificate2 c) { lock (losRevocados) return losRevocados.Contains(c.SerialNumber); }
    public static IEnumerable<string> Revocados() { lock (losRevocados) return losRevocados.ToList(); }

    public static bool EstaVigente(X509Certificate2 c, DateTime cuando) => cuando >= c.NotBefore && cuando <= c.NotAfter;

    public static CodigoDeValidacion Valide(X509Certificate2 elCertificado)
    {
        if (elCertificado == null || Ca == null) return CodigoDeValidacion.ProblemasAlValidar;
        if (!FueEmitidoPorLaCa(elCertificado)) return CodigoDeValidacion.CertificadoNoValido;
        if (!EstaVigente(elCertificado, DateTime.Now)) return CodigoDeValidacion.CertificadoNoVigente;
        if (EstaRevocado(elCertificado)) return CodigoDeValidacion.CertificadoRevocado;
        return CodigoDeValidacion.SinErrores;
    }

    /// <summary>
    /// The agent signs the Base64-decoded hash it was given with CKM_SHA256_RSA_PKCS, i.e. PKCS#1 v1.5 over
    /// SHA-256 of those bytes; this checks that signature with the certificate's public key.
    /// </summary>
    public static bool LaFirmaEsValida(X509Certificate2 elCertificado, string elHashAFirmar, string elHashFirmado)
    {
        try
        {
            using var laLlave = elCertificado?.GetRSAPublicKey();
            if (laLlave == null || string.IsNullOrEmpty(elHashAFirmar) || string.IsNullOrEmpty(elHashFirmado)) return false;
            return laLlave.VerifyData(Convert.FromBase64String(elHashAFirmar), Convert.FromBase64String(elHashFirmado),
                HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        }
        catch { return false; }
    }

    public static string Atributo(X509Certificate2 c, string oid)
    {
        foreach (var rdn in c.SubjectName.EnumerateRelativeDistinguishedNames())
            if (rdn.GetSingleElementType().Value == oid) return rdn.GetSingleElementValue();
        return null;
    }

    /// <summary>SERIALNUMBER of the subject (the subscriber's identification, e.g. CPF-01-0101-0101).</summary>
    public static string Identificacion(X509Certificate2 c) => c == null ? null : Atributo(c, "2.5.4.5");

    public static string NombreDelSuscriptor(X509Certificate2 c)
    {
        var nombre = Atributo(c, "2.5.4.42");
        var apellidos = Atributo(c, "2.5.4.4");
        if (nombre != null && apellidos != null) return $"{nombre} {apellidos}";
        return c.GetNameInfo(X509NameType.SimpleName, false);
    }

    public static string NuevoHash(params object[] partes)
    {
        var semilla = RandomNumberGenerator.GetBytes(32);
        var texto = string.Join("|", partes.Select(p => p?.ToString()));
        return Convert.ToBase64String(SHA256.HashData(semilla.Concat(System.Text.Encoding.UTF8.GetBytes(texto)).ToArray()));
    }
}
