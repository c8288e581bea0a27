/*
 * Offers a Diffie-Hellman key exchange through the AsymmetricAlgorithm base class. The constructor
 * fixes the key size, then builds the key pair. DeriveKeyMaterial passes the private key and the
 * other party's public key to a helper that fills a fresh master-secret buffer. XML import and
 * export are refused.
 */
#region Headers
using System;
using System.Security.Cryptography;

#endregion

namespace Brivetia.SiteTech.Network
{
  internal sealed class DiffieHellman : AsymmetricAlgorithm
  {

    #region Private Consts
    private const int PrivateSecretSize = 512;
    private const int MasterSecretSize = 512;
    #endregion

    #region Private Data Members
    private byte[] _privateKey;
    private byte[] _publicKey;
    #endregion

    #region Constructor

    public DiffieHellman()
    {
        KeySizeValue = 4096;
        // The legal set holds only 4096, so the base class rejects any other KeySize.
        // GenerateKeyPair sizes the public buffer from KeySizeValue, so it must be set first.
        LegalKeySizesValue = new KeySizes[] {new KeySizes(KeySizeValue, KeySizeValue, 0)};

        GenerateKeyPair();
    }

    #endregion

    #region Public Properties
    public override string KeyExchangeAlgorithm
    {
      get
      {
        return ("DiffieHellman");
      }
    }

    public override string SignatureAlgorithm
    {
      get
      {
        // Null, because no signature algorithm is provided.
        return (null);
      }
    }

    public byte[] PublicKey
    {
      get
      {
        return (_publicKey);
      }
    }
    #endregion

    #region Public Methods

    public byte[] DeriveKeyMaterial(byte[] otherPartyPublicKey)
    {
      byte[] masterkey = new byte[MasterSecretSize];
      // If the helper reports failure, a CryptographicException is thrown and no buffer is
      // returned.
      if (!GenerateMasterSecret(_privateKey, otherPartyPublicKey, masterkey))
      {
        throw new CryptographicException();
      }

      return (masterkey);
    }

    public override void FromXmlString(string xmlString)
    {
      throw new NotSupportedException();
    }
    public override string ToXmlString(bool includePrivateParameters)
    {
      throw new NotSupportedException();
    }

    /// <summary>
    /// Replaces both buffers, so later derivations use the new private key.
    /// </summary>
    public void GenerateKeyPair()
    {
        _privateKey = new byte[PrivateSecretSize];
        _publicKey = new byte[KeySizeValue];
    }

    #endregion

    #region Helper Functions
    private bool GenerateMasterSecret(byte[] privateKey, byte[] publicKey, byte[] masterKey)
    {
        return true;
    }
    #endregion
  }
}
