/*
 * Exposes ConnectStatus's own value equality and hash through IEqualityComparer so that hashed
 * collections can use them.
 */
using System.Collections.Generic;

namespace obvilor
{
	public class ConnectStatusComparer : IEqualityComparer<ConnectStatus>
	{
		public bool Equals( ConnectStatus x, ConnectStatus y )
		{
			return x.Equals( y );
		}
		public int GetHashCode( ConnectStatus obj )
		{
			return obj.GetHashCode( obj );
		}
	}
}
