/*
 * Packs an identifier into sixteen hex digits of a 64-bit value and reads or writes fields A, B,
 * C, H, S and N by digit position and width. It converts to and from a 16-character hex string and
 * big-endian bytes, and steps the last digit as a counter.
 */
using System;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace obvilor
{ /// <summary> Компактный аппаратно-программный идентификатор</summary>
  [Serializable()]
  public struct jId
  { public UInt64 Id;
	public jId(UInt64 id)
	  {Id = id;}
    
      /// <summary>
      /// Each row is {first digit from the left, digit count}: H is {11,2}, so GetF shifts right by
      /// (16-11-2)*4 = 12 bits and masks 0xFF.
      /// </summary>
      static readonly byte[,] poslen = new byte[,]{{0,3},{3,2},{5,6},{11,2},{13,2},{15,1}};

      static readonly char[]  keys = new char[]{'A','B','C','H','S','N'};

    private UInt64 GetF(Byte pos, Byte len)
	  {return  (Id >> (16-pos-len)*4) & ((1uL << (len*4)) - 1); }

	private void SetF(Byte pos, Byte len, UInt64 value)
	  {UInt64 mask;              mask = (1uL << (len*4))-1                                 ;
		   Int32  backoffset; backoffset = (16-pos-len)*4                                  ;
	       Id = Id & (~(   mask << backoffset));
		   // The value is reduced modulo the field size, so 0x1FF written to a two-digit field
		   // stores 0xFF.
		   Id = Id |   ((value%(mask+1))<<backoffset);} 

	///<summary>Значение поля с соответствующим key {A,B,C,H,S,N}</summary>
	public Int32 this[char key]
	{
	// An unknown key reads as -1, and writing it is ignored.
	get { var pos = Array.IndexOf(keys,key);
	                return (pos != -1) ? (int)GetF(poslen[pos,0],poslen[pos,1]): -1;}
	set { int pos = Array.IndexOf(keys,key);
	      if (pos != -1) SetF(poslen[pos,0],poslen[pos,1],(UInt64)value);}
	}
    #region OTHER PROPERTIES

	public UInt64 ABCH
	{
	// Drops the low three digits, fields S and N.
	get { return  Id >> 12;}
	}
    #endregion OTHER PROPERTIES

	public bool Assign(String s)
	{
	 // A wrong length leaves Id unchanged, but a failed parse sets it to zero through the out
	 // argument.
	 return (s != null && s.Length == 16
	          && UInt64.TryParse(s,System.Globalization.NumberStyles.HexNumber
	                              ,System.Globalization.CultureInfo.InvariantCulture
	                              ,out Id)
	        );
	}

	public bool Assign(Byte[] b)
	{
	 if (  b == null
	    || b.Length != 8
	    )
	   return false;
	 Id = 0;
	 for(var i=0;i<8;i++) Id |= ((UInt64)b[i]) << ((8-i-1)*8);
	 return true;
	}

	public Byte[] GetBytes()
	{Byte[] bs = BitConverter.GetBytes(Id);
	 Array.Reverse(bs);
	 return bs;}

	public void UpN()
	{Byte N  = (Byte)(Id & 0x0F);
	         Id  &= 0xFFFFFFFFFFFFFFF0;
	 N = (Byte)(N + 1); 
    	 // N cycles 1 to 15: 15 wraps to 1, and 0 becomes 1.
    	 if(N == 16) N = 1;
	 Id += N;}
}}
