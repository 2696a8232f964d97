/*
 * Generates one random instance and writes it to two files: random points go to a coordinates
 * file, then a dataset file gets one value per line covering sizes, random costs, two flags per
 * point pair and two closing settings.
 */
using System;

using System.IO;

namespace RandomInstanceGenerator
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {

	
	
	////set the values
	int M = 80;
	int P = 40;
	int Cuttoff = 3;
	int cap_site = 25000;
	int Number_of_levels = 2;

	
	int m,p,i;

	////coordinate set
    int  max_x = 10000;
    int  max_y = 10000;
    int D = 3000;

    int[] Clocationx = new int[P];
    int[] Clocationy = new int[P];
    int[] Flocationx = new int[M];
    int[] Flocationy = new int[M];
    
	 Random rand = new Random();

	 int SYSTEM = 100;

	 TextWriter tw = new StreamWriter("Coordinates-dataset" + SYSTEM + ".txt");
	 tw.WriteLine("Potential Facility Locations");

	 // Indices below Cuttoff are never drawn, so they keep 0,0 yet still enter the distance test
	 // below.
	 for (p = Cuttoff; p < P; p++ )
	 {
	 Clocationx[p] = rand.Next(max_x);
	 Clocationy[p] = rand.Next(max_y);
	 tw.WriteLine( p + " " + Clocationx[p] + " " + Clocationy[p]);
	 }

	tw.WriteLine("");
	 tw.WriteLine("Customer Locations");

	 for (m=0;m<M;m++)
	 {
	 Flocationx[m] = rand.Next(max_x);
	 Flocationy[m] = rand.Next(max_y);
	tw.WriteLine(m + " " + Flocationx[m] + " " + Flocationy[m]);
	 }
	
	tw.Close();
	
	////outputfile
	 TextWriter data = new StreamWriter("dataset" + SYSTEM + ".txt");

	data.WriteLine(M);
	data.WriteLine(P);
	data.WriteLine(Cuttoff);
	 for (m=0;m<M;m++)
	 {
	// Values run from 10 to 100 in steps of 10.
	data.WriteLine(10 + rand.Next(10) * 10);
	 }
	for (p = Cuttoff; p < P; p++)
	 {
	data.WriteLine(4000 + rand.Next(6) * 500);
	 }
	for (i=0;i<Cuttoff;i++)
	{
	for (p = Cuttoff; p < P; p++)
	{
	// Values run from 1500 to 2500 in steps of 100, written Cuttoff times per index.
	data.WriteLine(1500 + rand.Next(11) * 100);
	}
	}

	
	for (p = 0; p < P; p++)
	{
	for (m=0;m<M;m++)
	{
		// Writes 1 when the points are closer than D, 3000 units; the squared sum peaks near 2e8,
		// within int range.
		if ((Clocationx[p]-Flocationx[m])*(Clocationx[p]-Flocationx[m])+(Clocationy[p]-Flocationy[m])*(Clocationy[p]-Flocationy[m]) >=D*D)
			data.WriteLine (0);
		else
			data.WriteLine(1);
		// Writes 1 when Next(20) gives 17, 18 or 19, a 3 in 20 chance.
		data.WriteLine(Convert.ToInt32(rand.Next(20) > 16));
	}
	}

	data.WriteLine(cap_site);
	data.WriteLine(Number_of_levels);
			
	data.Close();
        }
    }
}
