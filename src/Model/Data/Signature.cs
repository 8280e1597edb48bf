/*
 * Holds a signature image path and a token; equality and hashing use only these two, so Id and
 * IsActive never affect matching.
 */
using Newtonsoft.Json;

namespace Model.Data
{
    public class Signature
    {
        public string PathImage { get; set; }
        public string Token { get; set; }
        public bool IsActive { get; set; }
        public int Id { get; set; }

        public Signature()
        {
        }

        /// <summary>
        /// Copies only PathImage and Token; Id stays 0 and IsActive false.
        /// </summary>
        public Signature(Signature sign)
        {
            this.PathImage = sign.PathImage;
            this.Token = sign.Token;
        }

        public override string ToString()
        {
            return JsonConvert.SerializeObject(this);
        }

        public override int GetHashCode()
        {
            // Joins the same two fields Equals compares, so equal signatures hash alike.
            return (PathImage + "|" + Token).GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if (!(obj is Signature))
            {
                return false;
            }
            Signature other = (Signature)obj;
            if (string.Equals(PathImage, other.PathImage) && string.Equals(Token, other.Token))
            {
                return true;
            }
            return false;
        }
    }
}
