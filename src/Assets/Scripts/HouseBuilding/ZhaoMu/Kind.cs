/*
 * Holds the reply that GetAddKind, FreshCoin, Fresh20Gold and FreshTime read into it, and those
 * handlers pass it on to their receiver. Its own url, allparams and Analysis throw
 * NotSupportedException. Each of the three general slots is paired with a havegeneral flag that
 * its setter raises.
 */
using System;
using NetHotel;
namespace NetHotel
{

	public class Kind : NetDataAnalysisBase
	{

		/// <summary>
		/// Set to true by the general1 setter on any assignment, including null. The constructor
		/// clears it after its own assignment.
		/// </summary>
		public bool havegeneral1;

		public Data_General _g1;

		public bool havegeneral2;

		public Data_General _g2;

		public bool havegeneral3;

		public Data_General _g3;

		public Kind()
		{
			general1 = new Data_General();
			general2 = new Data_General();
			general3 = new Data_General();
			// These resets must follow the general assignments above, because those go through the
			// setters and would otherwise leave all three flags true.
			havegeneral1 = false;
			havegeneral2 = false;
			havegeneral3 = false;
			reason = string.Empty;
		}

		public int FreshNeedCoin {
			get ;
			set ;
		}

		public int flag {
			get ;
			set ;
		}

		public string reason {
			get;
			set;
		}

		public int cmStatus {
			get;
			set;
		}

		public Data_General general1 {
			get {
				return _g1;
			}
			set {
				havegeneral1 = true;
				_g1 = value;
			}
		}

		public Data_General general2 {
			get {
				return _g2;
			}
			set {
				havegeneral2 = true;
				_g2 = value;
			}
		}

		public Data_General general3 {
			get {
				return _g3;
			}
			set {
				havegeneral3 = true;
				_g3 = value;
			}
		}

		public int curGeneralNum {
			get ;
			set ;
		}

		public int maxGeneralNum {
			get ;
			set ;
		}

		public int leftTime {
			get ;
			set ;
		}

		public int curGold {
			get;
			set;
		}

		public int curCoin {
			get;
			set;
		}

		public int vip_refresh_left {
			get ;
			set ;
		}

		public int addGeneralGold {
			get ;
			set ;
		}
		
		#region implemented abstract members of NetDataAnalysisBase

		/// <summary>
		/// Throws because Kind only carries data for other handlers; building a request from it
		/// fails.
		/// </summary>
		public override string[] allparams {
			get {
				throw new System.NotSupportedException();
			}
		}

		public override bool Analysis (NetIO nio)
		{
			throw new System.NotSupportedException();
		}

		public override string url {
			get {
				throw new System.NotSupportedException();
			}
		}

		#endregion
	}
}
