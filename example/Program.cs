/*
 * Loads the level given as the first argument (1 by default), then plays each input line as "keys
 * frames", where "-" holds no key, and prints every object after each line.
 */
using UnityEngine;

Niveles.Cargar(args.Length > 0 ? int.Parse(args[0]) : 1);
Niveles.Mostrar();
string linea;
while ((linea = Console.ReadLine()) != null)
{
    var partes = linea.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (partes.Length == 0)
    {
        continue;
    }
    if (!Niveles.Jugar(partes[0].Replace("-", ""), partes.Length > 1 ? int.Parse(partes[1]) : 1))
    {
        Console.WriteLine("Fin del juego");
        return;
    }
    Niveles.Mostrar();
}
