/*
 * Plain record for one markList row: head and name start empty, camp is a bool and mark is an int.
 */
using UnityEngine;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace NetZhenYingZhan
{
	public class markList{
		
		public markList(){
			head = string.Empty;
			name = string.Empty;
		}
		
		public string head { get; set; }

		public string name { get; set; }

		public bool camp { get; set; }

		public int mark { get; set; }
	}
}
