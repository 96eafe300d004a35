/*
 * Plain record of four ints, all 0 after construction; GetCurHistroy holds an array of them.
 */
using UnityEngine;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace NetZhenYingZhan
{
	public class tenData
	{
		public tenData (){
		}

		public int winner { get; set; }

		public int dragon { get; set; }

		public int tiger { get; set; }

		public int is_get { get; set; }
	}
}
